/*
 * Tells whether the car skids. On the car, each frame, it reads the sideways slip of the car's
 * Rigidbody, the part of its velocity along the car's right side; a slip over sideSlipToSkid metres
 * a second is a skid. CarMotionAudio_UniDDatabase asks through IsCarNowSkid.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour {

	private const float sideSlipToSkid = 2.0f;

	private static bool carNowSkid;

	void Update () {
		carNowSkid = Mathf.Abs(Vector3.Dot(GetComponent<Rigidbody>().velocity, transform.right)) > sideSlipToSkid;
	}

	/// <summary>
	/// Whether the car was skidding at this frame's reading.
	/// </summary>
	public static bool IsCarNowSkid () {
		return carNowSkid;
	}
}
