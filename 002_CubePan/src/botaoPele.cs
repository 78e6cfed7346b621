/*
 * Drives a four-step skin button that moves the objects tagged pele, cauda and pelos between full,
 * x-ray, hidden and cut views. It also prepares the shared GUI skin that other buttons draw with.
 * Awake caches the tagged groups. Each OnGUI pass picks the language strings, scales the fonts,
 * draws the button for the current btnPele step and then serves any x-ray request that other
 * scripts left in search. The cut view is built by cortecarne, which also fills the cut object
 * arrays that the later step back to full relies on.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoPele : MonoBehaviour
{
	/// <summary>
	/// Request flag written by other scripts; a value of 1 forces every skin group to x-ray once,
	/// and OnGUI then resets it to 0.
	/// </summary>
	[NonSerialized]
	public static int search;

	public GameObject[] estados;

	public Material mat;

	public GameObject[] estados2;

	public Material mat2;

	public GameObject[] estados3;

	public Material mat3;

	public Material xray;

	public string rotulo;

	public string rotulobr;

	public string rotuloen;

	public string rotulosp;

	public string rotulofr;

	public string rotulojp;

	public string tooltip2;

	public string tooltip2us;

	public string tooltip2br;

	public Texture gizmoleg2;

	[NonSerialized]
	public static Texture gizmoleg;

	public GUISkin japanskin;

	public GUISkin regularskin;

	/// <summary>
	/// Shared skin that this OnGUI rebuilds on every pass; botaoRemoveTudo and botaoRespiratorio
	/// assign it to GUI.skin instead of a skin of their own.
	/// </summary>
	[NonSerialized]
	public static GUISkin myskin;

	public GameObject[] cortesbr;

	public GameObject[] cortesus;

	public Texture tex;

	public Texture texus;

	public Texture texbr;

	/// <summary>
	/// Step of the skin cycle, starting at 2 (full): 2 goes to 0 (x-ray), 0 to 1 (hidden), 1 to 3
	/// (cut view) and 3 back to 2. botaoRespiratorio reads it to check whether the skin is at full.
	/// </summary>
	[NonSerialized]
	public static  int btnPele = 2;

	public virtual void OnGUI()
	{
		// Only br and us also swap the tooltip and the cut texture; fr and sp change just the
		// label, and any other code keeps whatever was last set.
		if (idioma.cq == "br")
		{
			rotulo = rotulobr;
			tooltip2 = tooltip2br;
			tex = texbr;
		}
		if (idioma.cq == "us")
		{
			rotulo = rotuloen;
			tooltip2 = tooltip2us;
			tex = texus;
		}
		if (idioma.cq == "fr")
		{
			rotulo = rotulofr;
		}
		if (idioma.cq == "sp")
		{
			rotulo = rotulosp;
		}
		myskin = regularskin;
		// Font size is 12 scaled by dsm and truncated to an int, so a dsm of 1.5 gives 18.
		myskin.button.fontSize = (int)(12f * onScreenControl.dsm);
		myskin.textArea.fontSize = (int)(12f * onScreenControl.dsm);
		myskin.label.fontSize = (int)(12f * onScreenControl.dsm);
		GUI.skin = myskin;
		if (onScreenControl.showControls == 1)
		{
			// Each branch tests btnPele after an earlier branch may have changed it, so the button
			// for the new step is drawn in the same pass, in the same rectangle.
			if (btnPele == 0 && GUI.Button(new Rect(10 * onScreenControl.dsx, 43 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), " : " + rotulo))
			{
				foreach (GameObject obj in estados)
				{
					obj.GetComponent<Renderer>().enabled = false;
				}
				foreach (GameObject obj in estados2)
				{
					obj.GetComponent<Renderer>().enabled = false;
				}
				foreach (GameObject obj in estados3)
				{
					obj.GetComponent<Renderer>().enabled = false;
				}
				btnPele = 1;
			}
			// Leaving the hidden step, tail and hair come back with their own materials, while
			// cortecarne restores the skin group itself with the language texture.
			if (btnPele == 1 && GUI.Button(new Rect(10 * onScreenControl.dsx, 43 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "   " + rotulo))
			{
				foreach (GameObject obj in estados2)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat2;
				}
				foreach (GameObject obj in estados3)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat3;
				}
				cortecarne();
				btnPele = 3;
			}
			if (btnPele == 3 && GUI.Button(new Rect(10 * onScreenControl.dsx, 43 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "::: " + rotulo))
			{
				foreach (GameObject obj in estados)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat;
				}
				foreach (GameObject obj in estados2)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat2;
				}
				foreach (GameObject obj in estados3)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat3;
				}
				// cortecarne filled cortesus and cortesbr on the way into step 3, so their
				// colliders can be switched off here.
				foreach (GameObject obj in cortesus)
				{
					obj.GetComponent<Collider>().enabled = false;
				}
				foreach (GameObject obj in cortesbr)
				{
					obj.GetComponent<Collider>().enabled = false;
				}
				btnPele = 2;
			}
			if (btnPele == 2 && GUI.Button(new Rect(10 * onScreenControl.dsx, 43 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), ":: " + rotulo))
			{
				foreach (GameObject obj in estados)
				{
					obj.GetComponent<Renderer>().material = xray;
				}
				foreach (GameObject obj in estados2)
				{
					obj.GetComponent<Renderer>().material = xray;
				}
				foreach (GameObject obj in estados3)
				{
					obj.GetComponent<Renderer>().material = xray;
				}
				btnPele = 0;
			}
		}
		// Runs even while the controls are hidden, and clears search so that each request is
		// served once.
		if (search == 1)
		{
			foreach (GameObject obj in estados)
			{
				obj.GetComponent<Renderer>().material = xray;
			}
			foreach (GameObject obj in estados2)
			{
				obj.GetComponent<Renderer>().material = xray;
			}
			foreach (GameObject obj in estados3)
			{
				obj.GetComponent<Renderer>().material = xray;
			}
			btnPele = 0;
			search = 0;
		}
		// Mouse y counts up from the bottom and GUI y counts down from the top, so the value is
		// flipped: with a screen height of 800 and a mouse y of 100, the box sits at y 695.
		if (GUI.tooltip != string.Empty)
		{
			GUI.TextArea(new Rect(Input.mousePosition.x + 10f, Screen.height - Input.mousePosition.y - 5f, 210, 22), GUI.tooltip);
		}
	}

	/// <summary>
	/// Builds the cut view by looking up the cut objects by tag on every call, making only the
	/// current language's set clickable and putting the matching texture on the skin group. For
	/// codes other than br and us, the colliders stay as they were and tex keeps its last value.
	/// </summary>
	public virtual void cortecarne()
	{
		cortesus = GameObject.FindGameObjectsWithTag("corteus");
		cortesbr = GameObject.FindGameObjectsWithTag("cortebr");
		if (idioma.cq == "br")
		{
			foreach (GameObject obj in cortesbr)
			{
				obj.GetComponent<Collider>().enabled = true;
			}
			foreach (GameObject obj in cortesus)
			{
				obj.GetComponent<Collider>().enabled = false;
			}
			tex = texbr;
		}
		if (idioma.cq == "us")
		{
			foreach (GameObject obj in cortesus)
			{
				obj.GetComponent<Collider>().enabled = true;
			}
			foreach (GameObject obj in cortesbr)
			{
				obj.GetComponent<Collider>().enabled = false;
			}
			tex = texus;
		}
		foreach (GameObject obj in estados)
		{
			obj.GetComponent<Renderer>().enabled = true;
			obj.GetComponent<Renderer>().material = mat;
			obj.GetComponent<Renderer>().material.mainTexture = tex;
		}
		print("corte");
	}

	void Awake () { Main (); }

	public virtual void Main()
	{
		// The groups are gathered only here, so objects tagged later are not included, and any
		// values set in the inspector are replaced.
		estados = GameObject.FindGameObjectsWithTag("pele");
		estados2 = GameObject.FindGameObjectsWithTag("cauda");
		estados3 = GameObject.FindGameObjectsWithTag("pelos");
		gizmoleg = gizmoleg2;
	}
}
