/*
 * Drives the respiratory button, which steps the objects tagged pulmao, traqueia, laringe,
 * laringe2 and diafragma through full, partial x-ray, full x-ray and hidden views. It also serves
 * search requests from other buttons. Awake caches an original material per tag. OnGUI picks the
 * label, draws the button for the current btnRespiratorio step, then handles search 1 (everything
 * x-ray with the searched target restored) or search 2 (everything hidden). Whenever parts go to
 * x-ray or hidden, their colliders are switched off so they can no longer be clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoRespiratorio : MonoBehaviour
{
	/// <summary>
	/// Step of the cycle, starting at 3 (full): 3 goes to 2 (lungs and laringe2 x-ray), 2 to 0 (all
	/// x-ray), 0 to 1 (hidden) and 1 back to 3.
	/// </summary>
	private int btnRespiratorio = 3;

	/// <summary>
	/// Request flag written by other buttons: 1 turns everything x-ray around the searched target
	/// and 2 hides everything. OnGUI resets it to 0 after serving it.
	/// </summary>
	[NonSerialized]
	public static int search;

	public GameObject[] estados;

	public Material mat;

	public GameObject objeto;

	public GameObject[] estados2;

	public Material mat2;

	public GameObject objeto2;

	public GameObject[] estados3;

	public Material mat3;

	public GameObject objeto3;

	public GameObject[] estados4;

	public GameObject[] estados5;

	public Material mat5;

	public GameObject objeto5;

	public Material xray;

	public string rotulo;

	public string rotulobr = "Respiratório";

	public string rotuloen = "Respiratory";

	public string rotulosp;

	public string rotulofr;

	public string rotulojp;

	public GUISkin myskin;

	public virtual void OnGUI()
	{
		GUI.skin = botaoPele.myskin;
		if (idioma.cq == "br")
		{
			rotulo = rotulobr;
		}
		if (idioma.cq == "us")
		{
			rotulo = rotuloen;
		}
		if (idioma.cq == "sp")
		{
			rotulo = rotulosp;
		}
		if (idioma.cq == "fr")
		{
			rotulo = rotulofr;
		}
		if (idioma.cq == "sp")
		{
			rotulo = rotulosp;
		}
		if (idioma.cq == "jp")
		{
			rotulo = rotulojp;
		}
		if (onScreenControl.showControls == 1)
		{
			if (btnRespiratorio == 0)
			{
				// The groups are looked up again on every pass in this step, so the hide below
				// acts on the objects present at that moment.
				estados = GameObject.FindGameObjectsWithTag("pulmao");
				estados2 = GameObject.FindGameObjectsWithTag("traqueia");
				estados3 = GameObject.FindGameObjectsWithTag("laringe");
				estados4 = GameObject.FindGameObjectsWithTag("laringe2");
				estados5 = GameObject.FindGameObjectsWithTag("diafragma");
				if (GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), " : " + rotulo))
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
					foreach (GameObject obj in estados4)
					{
						obj.GetComponent<Renderer>().enabled = false;
					}
					foreach (GameObject obj in estados5)
					{
						obj.GetComponent<Renderer>().enabled = false;
					}
					// Colliders stay as the x-ray steps left them; they are switched back on only
					// when leaving step 1.
					btnRespiratorio = 1;
				}
			}
			// Uses the arrays from the last lookup, made either in step 0 or in the search 2
			// handler; laringe2 reuses the laringe material mat3 because Main caches no material
			// of its own for it.
			if (btnRespiratorio == 1 && GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "   " + rotulo))
			{
				foreach (GameObject obj in estados)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat;
					obj.GetComponent<Collider>().enabled = true;
				}
				foreach (GameObject obj in estados2)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat2;
					obj.GetComponent<Collider>().enabled = true;
				}
				foreach (GameObject obj in estados3)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat3;
					obj.GetComponent<Collider>().enabled = true;
				}
				foreach (GameObject obj in estados4)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat3;
					obj.GetComponent<Collider>().enabled = true;
				}
				foreach (GameObject obj in estados5)
				{
					obj.GetComponent<Renderer>().enabled = true;
					obj.GetComponent<Renderer>().material = mat5;
					obj.GetComponent<Collider>().enabled = true;
				}
				btnRespiratorio = 3;
			}
			// laringe2 is not looked up here because it already turned x-ray when leaving step 3.
			if (btnRespiratorio == 2)
			{
				estados = GameObject.FindGameObjectsWithTag("pulmao");
				estados2 = GameObject.FindGameObjectsWithTag("traqueia");
				estados3 = GameObject.FindGameObjectsWithTag("laringe");
				estados5 = GameObject.FindGameObjectsWithTag("diafragma");
				if (GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), ":: " + rotulo))
				{
					// Lungs and laringe2 are already x-ray, so only the other three groups change
					// here.
					foreach (GameObject obj in estados3)
					{
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					foreach (GameObject obj in estados2)
					{
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					foreach (GameObject obj in estados5)
					{
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					btnRespiratorio = 0;
				}
			}
			// When the skin is in full state (btnPele 2), this step does not go to x-ray itself.
			// It sends search requests to the skin and the other systems and leaves btnRespiratorio at
			// 3.
			if (btnRespiratorio == 3 && GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "::: " + rotulo))
			{
				// Example: with the skin at 2, a click sets botaoPele.search to 1, which turns the
				// skin x-ray and sets btnPele to 0, so the next click on this button takes the
				// else branch.
				if (botaoPele.btnPele == 2)
				{
					botaoPele.search = 1;
					botaoMusculatura.search = 2;
					botaoOssos.search = 1;
					botaoGenitalUrinario.search = 1;
					botaoNervoso.search = 1;
					botaoCirculacao.search = 1;
					botaoDigestivo.search = 1;
					botaoLinfatico.search = 1;
				}
				else
				{
					estados = GameObject.FindGameObjectsWithTag("pulmao");
					estados4 = GameObject.FindGameObjectsWithTag("laringe2");
					foreach (GameObject obj in estados)
					{
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					foreach (GameObject obj in estados4)
					{
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					btnRespiratorio = 2;
				}
			}
		}
		// Served even while the controls are hidden. Every part goes x-ray and loses its collider,
		// then the searchV2.target whose tag matches gets its original material back so that it
		// alone stands out.
		if (search == 1)
		{
			estados = GameObject.FindGameObjectsWithTag("pulmao");
			estados2 = GameObject.FindGameObjectsWithTag("traqueia");
			estados3 = GameObject.FindGameObjectsWithTag("laringe");
			estados4 = GameObject.FindGameObjectsWithTag("laringe2");
			estados5 = GameObject.FindGameObjectsWithTag("diafragma");
			foreach (GameObject obj in estados)
			{
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados2)
			{
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados3)
			{
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados4)
			{
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados5)
			{
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			// object.Equals compares the tag strings by value and gives false when realtag is
			// null, so in that case no target is touched.
			if (object.Equals(searchV2.realtag, "pulmao"))
			{
				searchV2.target.GetComponent<Renderer>().material = mat;
			}
			if (object.Equals(searchV2.realtag, "traqueia"))
			{
				searchV2.target.GetComponent<Renderer>().material = mat2;
			}
			if (object.Equals(searchV2.realtag, "laringe"))
			{
				searchV2.target.GetComponent<Renderer>().material = mat3;
			}
			if (object.Equals(searchV2.realtag, "laringe2"))
			{
				searchV2.target.GetComponent<Renderer>().material = mat3;
			}
			if (object.Equals(searchV2.realtag, "diafragma"))
			{
				searchV2.target.GetComponent<Renderer>().material = mat5;
			}
			search = 0;
			// Step 0 means the next click hides everything.
			btnRespiratorio = 0;
		}
		// Hides the renderers and colliders of all five groups; step 1 makes the next click
		// restore them.
		if (search == 2)
		{
			estados = GameObject.FindGameObjectsWithTag("pulmao");
			estados2 = GameObject.FindGameObjectsWithTag("traqueia");
			estados3 = GameObject.FindGameObjectsWithTag("laringe");
			estados4 = GameObject.FindGameObjectsWithTag("laringe2");
			estados5 = GameObject.FindGameObjectsWithTag("diafragma");
			foreach (GameObject obj in estados)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados2)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados3)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados4)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in estados5)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			search = 0;
			btnRespiratorio = 1;
		}
	}

	void Awake () { Main (); }

	/// <summary>
	/// Each of these four tags must be on an object with a Renderer at Awake, or FindWithTag
	/// returns null and GetComponent throws. Renderer.material returns that renderer's own material
	/// instance, which later clicks and searches restore.
	/// </summary>
	public virtual void Main()
	{
		objeto = GameObject.FindWithTag("pulmao");
		mat = objeto.GetComponent<Renderer>().material;
		objeto2 = GameObject.FindWithTag("traqueia");
		mat2 = objeto2.GetComponent<Renderer>().material;
		objeto3 = GameObject.FindWithTag("laringe");
		mat3 = objeto3.GetComponent<Renderer>().material;
		objeto5 = GameObject.FindWithTag("diafragma");
		mat5 = objeto5.GetComponent<Renderer>().material;
	}
}
