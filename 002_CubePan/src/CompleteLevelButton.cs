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
		var title = "completo";
		var value /* Rect */ = new Rect(10, 110, 110, 50);
		if (GUI.Button(value, title))
		{
			Application.LoadLevel("pe-completo-v2");
		}
	}
}
