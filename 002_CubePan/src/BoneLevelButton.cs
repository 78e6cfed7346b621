/*
 * Draws an "ossos" button near the top-left corner that loads the "pe-ossos-v2" scene when
 * clicked.
 */
using UnityEngine;

[System.Serializable]
public class BoneLevelButton : MonoBehaviour
{
	public BoneLevelButton()
	{
	}
	
	public virtual void OnGUI()
	{
		var title = "ossos";
		var value /* Rect */ = new Rect(10, 60, 110, 50);
		if (GUI.Button(value, title))
		{
			Application.LoadLevel("pe-ossos-v2");
		}
	}
}
