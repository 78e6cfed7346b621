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
		if (GUI.Button(new Rect(10, 60, 110, 50), "ossos"))
		{
			Application.LoadLevel("pe-ossos-v2");
		}
	}
}
