/*
 * Draws an X button in the top-right corner, 35 by dsm on each side, that quits the application
 * when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoSair : MonoBehaviour
{
	public GUISkin myskin;

	public virtual void OnGUI()
	{
		GUI.skin = myskin;
		if (GUI.Button(new Rect(Screen.width - 40 * onScreenControl.dsm, 10, 35 * onScreenControl.dsm, 35 * onScreenControl.dsm), "X"))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
