using System;
using UnityEngine;

/// <summary>
/// The language code every label reads (br, us, sp, fr, jp). It starts at "br", as
/// AgreementLabels.idioma does, and takes the saved "line" preference when the object wakes.
/// </summary>
[Serializable]
public class idioma : MonoBehaviour
{
	[NonSerialized]
	public static string cq = "br";

	void Awake ()
	{
		if (PlayerPrefs.HasKey("line")) cq = PlayerPrefs.GetString("line");
	}
}
