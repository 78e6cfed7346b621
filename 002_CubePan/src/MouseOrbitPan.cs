using System;
using UnityEngine;

/// <summary>
/// Names the object that SmoothLookAt turns to: the object this component is on.
/// </summary>
[Serializable]
public class MouseOrbitPan : MonoBehaviour
{
	[NonSerialized]
	public static Transform mytarget;

	void Awake ()
	{
		mytarget = transform;
	}
}
