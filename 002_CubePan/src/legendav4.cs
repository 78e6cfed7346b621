using System;
using UnityEngine;

/// <summary>
/// On every part: its caption, and the messages OrbitCam and botaoExcluir send it. The part keeps
/// its own material and its real tag, so it can have them back after a hover or a selection.
/// </summary>
[Serializable]
public class legendav4 : MonoBehaviour
{
	public string text;

	private Material realmaterial;

	private string realtag;

	// The part whose caption marker is shown; one at a time.
	private static legendav4 marcado;

	void Awake ()
	{
		realmaterial = GetComponent<Renderer>().material;
		realtag = gameObject.tag;
	}

	/// <summary>
	/// Gives the part its own material back after the rollover, unless it is selected.
	/// </summary>
	public void voltacor ()
	{
		if (gameObject.tag != "select") GetComponent<Renderer>().material = realmaterial;
	}

	/// <summary>
	/// Selects the part for botaoExcluir: tagged "select", with the selection material.
	/// </summary>
	public void tagtag ()
	{
		if (gameObject.tag != "select") realtag = gameObject.tag;
		gameObject.tag = "select";
		GetComponent<Renderer>().material = OrbitCam.matselect;
		botaoExcluir.excluir = 1;
	}

	public void gizmo ()
	{
		marcado = this;
	}

	/// <summary>
	/// Ends the selection: the part has its real tag and its own material back.
	/// </summary>
	public void putrealtag2 ()
	{
		gameObject.tag = realtag;
		GetComponent<Renderer>().material = realmaterial;
	}

	void OnGUI ()
	{
		if (marcado != this) return;
		GUI.skin = botaoPele.myskin;
		// The marker sits on the part's centre; screen y is counted from the bottom, GUI y from the top.
		Vector3 p = Camera.main.WorldToScreenPoint(transform.position);
		GUI.DrawTexture(new Rect(p.x - 10, Screen.height - p.y - 10, 20, 20), botaoPele.gizmoleg);
		GUI.Label(new Rect(p.x + 12, Screen.height - p.y - 11, 200, 22), text);
	}
}
