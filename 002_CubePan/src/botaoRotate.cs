/*
 * Shows a three-state button that cycles the static rotate value through 0, 1 and 2 and back to 0,
 * with a different texture for each state, only while the controls are shown.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoRotate : MonoBehaviour
{
	[NonSerialized]
	public static int rotate;

	public Texture rotate0;

	public Texture rotate1;

	public Texture rotate2;

	public virtual void OnGUI()
	{
		// Each branch tests rotate after an earlier branch may have changed it, so the next
		// state's texture appears in the same pass.
		if (rotate == 0 && onScreenControl.showControls == 1 && GUI.Button(new Rect(Screen.width - 302 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), rotate0))
		{
			rotate = 1;
		}
		if (rotate == 1 && onScreenControl.showControls == 1 && GUI.Button(new Rect(Screen.width - 302 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), rotate1))
		{
			rotate = 2;
		}
		if (rotate == 2 && onScreenControl.showControls == 1 && GUI.Button(new Rect(Screen.width - 302 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), rotate2))
		{
			rotate = 0;
		}
	}

	public virtual void Main()
	{
	}
}
