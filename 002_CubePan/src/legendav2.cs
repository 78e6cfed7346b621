using System;
using UnityEngine;

/// <summary>
/// Shows the shared captions on screen: legenda2, the part under the finger or mouse, and
/// legenda3, the sample's name.
/// </summary>
[Serializable]
public class legendav2 : MonoBehaviour
{
	[NonSerialized]
	public static string legenda2 = "";

	[NonSerialized]
	public static string legenda3 = "";

	void OnGUI ()
	{
		GUI.skin = botaoPele.myskin;
		GUI.Label(new Rect(Screen.width / 2 - 150, 50, 300, 30), legenda2);
		GUI.Label(new Rect(Screen.width / 2 - 150, 80, 300, 30), legenda3);
	}
}
