/*
 * Draws a "completo" button directly below the 50-pixel-high "ossos" button, loading the
 * "pe-completo-v2" scene when clicked.
 */
using UnityEngine;

[System.Serializable]
public class CompleteLevelButton : MonoBehaviour
{
	public CompleteLevelButton()
	{
	}
	
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(10, 110, 110, 50), "completo"))
		{
			Application.LoadLevel("pe-completo-v2");
		}
	}
}
