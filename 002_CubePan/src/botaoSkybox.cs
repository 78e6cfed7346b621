/*
 * Cycles the camera through four lighting states with one on-screen button, shown only while
 * onScreenControl.showControls is 1. ButtonText doubles as the state, stepping night, day2,
 * night2, day, then back to night. Clicks alternate between a dark background with the base
 * renderer hidden and a light one with it shown. The two light states differ by showing or hiding
 * every object tagged planos01 or planos02, which Awake gathers first. The static claro passes the
 * result to other scripts: 1 for light, 0 for dark.
 */
using System;

[Serializable]
public class botaoSkybox : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture day;
	public UnityEngine.Texture night;
	public UnityEngine.Texture day2;
	public UnityEngine.Texture night2;
	public UnityEngine.GameObject @base;
	public UnityEngine.Texture ButtonText;
	/// <summary>
	/// Replaced in Awake by a tag search, so any inspector-assigned contents are discarded.
	/// </summary>
	public UnityEngine.GameObject[] planos01;
	public UnityEngine.GameObject[] planos02;

	[NonSerialized]
	public static int claro = 1;

	public virtual void OnGUI()
	{
		if (onScreenControl.showControls == 1)
		{
			// All four buttons share one rect anchored from the right edge; with dsm 1 on a
			// 1280-wide screen it sits at x 893, sized 40 by 35.
			if ((ButtonText == night) && (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width - (387 * onScreenControl.dsm)), 10, (40 * onScreenControl.dsm), (35 * onScreenControl.dsm)), ButtonText)))
			{
				ButtonText = day2;
				GetComponent<UnityEngine.Camera>().backgroundColor = new UnityEngine.Color(0.05f, 0.05f, 0.05f, 1);
				@base.GetComponent<UnityEngine.Renderer>().enabled = false;
				claro = 0;
			}
			if ((ButtonText == day2) && (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width - (387 * onScreenControl.dsm)), 10, (40 * onScreenControl.dsm), (35 * onScreenControl.dsm)), ButtonText)))
			{
				ButtonText = night2;
				GetComponent<UnityEngine.Camera>().backgroundColor = new UnityEngine.Color(0.9f, 0.9f, 0.9f, 1);
				@base.GetComponent<UnityEngine.Renderer>().enabled = true;
				foreach (UnityEngine.GameObject obj in planos01)
				{
					obj.GetComponent<UnityEngine.Renderer>().enabled = true;
				}
				foreach (UnityEngine.GameObject obj in planos02)
				{
					obj.GetComponent<UnityEngine.Renderer>().enabled = true;
				}
				claro = 1;
			}
			if ((ButtonText == night2) && (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width - (387 * onScreenControl.dsm)), 10, (40 * onScreenControl.dsm), (35 * onScreenControl.dsm)), ButtonText)))
			{
				ButtonText = day;
				GetComponent<UnityEngine.Camera>().backgroundColor = new UnityEngine.Color(0.05f, 0.05f, 0.05f, 1);
				@base.GetComponent<UnityEngine.Renderer>().enabled = false;
				claro = 0;
			}
			if ((ButtonText == day) && (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width - (387 * onScreenControl.dsm)), 10, (40 * onScreenControl.dsm), (35 * onScreenControl.dsm)), ButtonText)))
			{
				ButtonText = night;
				GetComponent<UnityEngine.Camera>().backgroundColor = new UnityEngine.Color(0.9f, 0.9f, 0.9f, 1);
				@base.GetComponent<UnityEngine.Renderer>().enabled = true;
				foreach (UnityEngine.GameObject obj in planos01)
				{
					obj.GetComponent<UnityEngine.Renderer>().enabled = false;
				}
				foreach (UnityEngine.GameObject obj in planos02)
				{
					obj.GetComponent<UnityEngine.Renderer>().enabled = false;
				}
				claro = 1;
			}
		}
	}

	void Awake () { Main (); }

	public virtual void Main()
	{
		// Runs once when the object wakes.
		planos01 = UnityEngine.GameObject.FindGameObjectsWithTag("planos01");
		planos02 = UnityEngine.GameObject.FindGameObjectsWithTag("planos02");
	}
}
