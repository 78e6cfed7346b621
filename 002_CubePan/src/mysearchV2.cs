using System;
using UnityEngine;

/// <summary>
/// The anatomy search field. When the term typed is a part's caption, that part becomes
/// searchV2.target and every system is asked to x-ray its parts and keep that one.
/// </summary>
[Serializable]
public class mysearchV2 : MonoBehaviour
{
	[NonSerialized]
	public static string anatomySearchTerm = string.Empty;

	private string buscado = string.Empty;

	void Update ()
	{
		// The systems applied the request in the last GUI pass.
		searchV2.search = 0;
		if (anatomySearchTerm == buscado) return;
		buscado = anatomySearchTerm;
		foreach (legendav4 parte in FindObjectsOfType<legendav4>())
		{
			if (anatomySearchTerm == string.Empty || parte.text != anatomySearchTerm) continue;
			// The part is shown even when its system was hidden.
			parte.GetComponent<Renderer>().enabled = true;
			searchV2.target = parte.gameObject;
			searchV2.realtag = parte.gameObject.tag;
			searchV2.search = 1;
			botaoPele.search = 1;
			botaoMusculatura.search = 1;
			botaoOssos.search = 1;
			botaoGenitalUrinario.search = 1;
			botaoRespiratorio.search = 1;
			botaoNervoso.search = 1;
			botaoCirculacao.search = 1;
			botaoDigestivo.search = 1;
			botaoLinfatico.search = 1;
		}
	}

	void OnGUI ()
	{
		GUI.skin = botaoPele.myskin;
		anatomySearchTerm = GUI.TextField(new Rect(10 * onScreenControl.dsx, Screen.height - 40 * onScreenControl.dsm, 150 * onScreenControl.dsm, 25 * onScreenControl.dsm), anatomySearchTerm, 40);
	}
}
