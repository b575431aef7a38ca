/*
 * When the scene starts, copies Menu1.levelgo into the static level.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1 : MonoBehaviour
{
	[NonSerialized]
	public static int level;

	public virtual void Start()
	{
		Level1.level = Menu1.levelgo;
	}
}
