/*
 * Holds search state for a Unity component: static fields shared by every instance, and
 * per-instance distance, zoom and previous target.
 */
using UnityEngine;
[System.Serializable]
public partial class searchV2 : MonoBehaviour {
	[System.NonSerialized]
	public static string target1;
	[System.NonSerialized]
	public static string target2;
	[System.NonSerialized]
	public static int search;
	[System.NonSerialized]
	public static string realtag;
	[System.NonSerialized]
	public static object realmaterial;
	[System.NonSerialized]
	public static GameObject target;
	/// <summary>
	/// Unity serializes these public instance fields, so their inspector values are kept per
	/// object.
	/// </summary>
	public int distance;
	public int zoom;
	public GameObject oldtarget;
}
