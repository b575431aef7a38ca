/*
 * Holds levelgo, the static level number that Level1 reads at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu1 : MonoBehaviour
{
	[NonSerialized]
	public static int levelgo;
}
