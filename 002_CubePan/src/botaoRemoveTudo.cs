/*
 * Draws two top-right buttons. One toggles R1f between 0 and 1 under localized labels. The other,
 * shown only while controls are visible, is a remove-all button that writes search requests into
 * the static flag of every system button. Awake first sets search to 2 on seven of those systems.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoRemoveTudo : MonoBehaviour
{
	[NonSerialized]
	public static int R1f = 1;

	public Texture texremove;

	public int button;

	public string rotation;

	public string subtitles;

	public string rotation_pt;

	public string subtitles_pt;

	public string rotation_us;

	public string subtitles_us;

	public string rotation_sp;

	public string subtitles_sp;

	public string rotation_fr;

	public string subtitles_fr;

	public string rotation_jp;

	public string subtitles_jp;

	public GUISkin myskin;

	public virtual void OnGUI()
	{
		GUI.skin = botaoPele.myskin;
		if (idioma.cq == "br")
		{
			subtitles = subtitles_pt;
			rotation = rotation_pt;
		}
		if (idioma.cq == "us")
		{
			subtitles = subtitles_us;
			rotation = rotation_us;
		}
		// The la code reuses the us strings.
		if (idioma.cq == "la")
		{
			subtitles = subtitles_us;
			rotation = rotation_us;
		}
		if (idioma.cq == "jp")
		{
			subtitles = subtitles_jp;
			rotation = rotation_jp;
		}
		if (idioma.cq == "fr")
		{
			subtitles = subtitles_fr;
			rotation = rotation_fr;
		}
		if (idioma.cq == "sp")
		{
			subtitles = subtitles_sp;
			rotation = rotation_sp;
		}
		// Both toggle buttons share one rectangle anchored to the right edge by dsm; with a width
		// of 1024 and a dsm of 1, it starts at x 809.
		if (R1f == 1 && GUI.Button(new Rect(Screen.width - 215 * onScreenControl.dsm, 10, 75 * onScreenControl.dsm, 35 * onScreenControl.dsm), subtitles))
		{
			R1f = 0;
		}
		if (R1f == 0 && GUI.Button(new Rect(Screen.width - 215 * onScreenControl.dsm, 10, 75 * onScreenControl.dsm, 35 * onScreenControl.dsm), rotation))
		{
			R1f = 1;
		}
		if (onScreenControl.showControls == 1)
		{
			// The first click sends 1 to the skin, the bones and most systems, and 2 to the
			// musculature; in botaoRespiratorio, 1 means x-ray with the searched part highlighted.
			if (button == 0 && GUI.Button(new Rect(Screen.width - 345 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), texremove))
			{
				botaoPele.search = 1;
				botaoMusculatura.search = 2;
				botaoOssos.search = 1;
				botaoGenitalUrinario.search = 1;
				botaoRespiratorio.search = 1;
				botaoNervoso.search = 1;
				botaoCirculacao.search = 1;
				botaoDigestivo.search = 1;
				botaoLinfatico.search = 1;
				button = 1;
			}
			// The second click keeps the skin at 1 and the musculature at 2 but sends 2 to the
			// rest, which in botaoRespiratorio hides all of its parts.
			if (button == 1 && GUI.Button(new Rect(Screen.width - 345 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm), texremove))
			{
				botaoPele.search = 1;
				botaoMusculatura.search = 2;
				botaoOssos.search = 2;
				botaoGenitalUrinario.search = 2;
				botaoRespiratorio.search = 2;
				botaoNervoso.search = 2;
				botaoCirculacao.search = 2;
				botaoDigestivo.search = 2;
				botaoLinfatico.search = 2;
				button = 0;
			}
		}
	}

	void Awake () { Main (); }

	/// <summary>
	/// Skin and bones are left out here, while the other seven systems receive 2 and serve it on
	/// their next OnGUI pass.
	/// </summary>
	public virtual void Main()
	{
		botaoMusculatura.search = 2;
		botaoGenitalUrinario.search = 2;
		botaoRespiratorio.search = 2;
		botaoNervoso.search = 2;
		botaoCirculacao.search = 2;
		botaoDigestivo.search = 2;
		botaoLinfatico.search = 2;
	}
}
