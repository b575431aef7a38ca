/*
 * Holds thirty-nine static int fields, level2go through level40go, with the same form and no
 * level1go. Because they are static, they belong to the type and not to any component instance, so
 * a value set in one scene is still there after another scene loads. Each starts at 0 until code
 * assigns it.
 */
using System;
using UnityEngine;

/// <summary>
/// The class has no Start, Update or other message method, so added to an object it does nothing on
/// its own. Only its static fields are used, and they are reached by type name.
/// </summary>
[Serializable]
public class LoadStage : MonoBehaviour
{
	[NonSerialized]
	public static int level2go;

	[NonSerialized]
	public static int level3go;

	[NonSerialized]
	public static int level4go;

	[NonSerialized]
	public static int level5go;

	[NonSerialized]
	public static int level6go;

	[NonSerialized]
	public static int level7go;

	[NonSerialized]
	public static int level8go;

	[NonSerialized]
	public static int level9go;

	[NonSerialized]
	public static int level10go;

	[NonSerialized]
	public static int level11go;

	[NonSerialized]
	public static int level12go;

	[NonSerialized]
	public static int level13go;

	[NonSerialized]
	public static int level14go;

	[NonSerialized]
	public static int level15go;

	[NonSerialized]
	public static int level16go;

	[NonSerialized]
	public static int level17go;

	[NonSerialized]
	public static int level18go;

	[NonSerialized]
	public static int level19go;

	[NonSerialized]
	public static int level20go;

	[NonSerialized]
	public static int level21go;

	[NonSerialized]
	public static int level22go;

	[NonSerialized]
	public static int level23go;

	[NonSerialized]
	public static int level24go;

	[NonSerialized]
	public static int level25go;

	[NonSerialized]
	public static int level26go;

	[NonSerialized]
	public static int level27go;

	[NonSerialized]
	public static int level28go;

	[NonSerialized]
	public static int level29go;

	[NonSerialized]
	public static int level30go;

	[NonSerialized]
	public static int level31go;

	[NonSerialized]
	public static int level32go;

	[NonSerialized]
	public static int level33go;

	[NonSerialized]
	public static int level34go;

	[NonSerialized]
	public static int level35go;

	[NonSerialized]
	public static int level36go;

	[NonSerialized]
	public static int level37go;

	[NonSerialized]
	public static int level38go;

	[NonSerialized]
	public static int level39go;

	[NonSerialized]
	public static int level40go;
}
