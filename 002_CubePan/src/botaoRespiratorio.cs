using System;
using UnityEngine;

[Serializable]
public class botaoRespiratorio : MonoBehaviour
{
	/// <summary>
	/// State: 3 full, 2 partial x-ray, 0 all x-ray, 1 hidden. It starts at 3 and cycles 3 -&gt; 2
	/// -&gt; 0 -&gt; 1 -&gt; 3.
	/// </summary>
	private int myVariable = 3;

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
		// Repeats the "sp" check with the same effect.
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
			// The tag lookups are run again on every frame in this state, not only on click, so
			// the arrays always match the objects currently in the scene.
			if (myVariable == 0)
			{
				estados = GameObject.FindGameObjectsWithTag("pulmao");
				estados2 = GameObject.FindGameObjectsWithTag("traqueia");
				estados3 = GameObject.FindGameObjectsWithTag("laringe");
				estados4 = GameObject.FindGameObjectsWithTag("laringe2");
				estados5 = GameObject.FindGameObjectsWithTag("diafragma");
				if (GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), " : " + rotulo))
				{
					GameObject[] lungParts = estados;
					foreach (GameObject gameObject in lungParts)
					{
						gameObject.GetComponent<Renderer>().enabled = false;
					}
					GameObject[] tracheaParts = estados2;
					foreach (GameObject gameObject2 in tracheaParts)
					{
						gameObject2.GetComponent<Renderer>().enabled = false;
					}
					GameObject[] larynxParts = estados3;
					foreach (GameObject gameObject3 in larynxParts)
					{
						gameObject3.GetComponent<Renderer>().enabled = false;
					}
					GameObject[] larynx2Parts = estados4;
					foreach (GameObject gameObject4 in larynx2Parts)
					{
						gameObject4.GetComponent<Renderer>().enabled = false;
					}
					GameObject[] diaphragmParts = estados5;
					foreach (GameObject gameObject5 in diaphragmParts)
					{
						gameObject5.GetComponent<Renderer>().enabled = false;
					}
					myVariable = 1;
				}
			}
			// Restores all five groups. Laringe2 shares mat3 with laringe because Main captures no
			// separate material for it.
			if (myVariable == 1 && GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "   " + rotulo))
			{
				GameObject[] lungParts = estados;
				foreach (GameObject gameObject6 in lungParts)
				{
					gameObject6.GetComponent<Renderer>().enabled = true;
					gameObject6.GetComponent<Renderer>().material = mat;
					gameObject6.GetComponent<Collider>().enabled = true;
				}
				GameObject[] tracheaParts = estados2;
				foreach (GameObject gameObject7 in tracheaParts)
				{
					gameObject7.GetComponent<Renderer>().enabled = true;
					gameObject7.GetComponent<Renderer>().material = mat2;
					gameObject7.GetComponent<Collider>().enabled = true;
				}
				GameObject[] larynxParts = estados3;
				foreach (GameObject gameObject8 in larynxParts)
				{
					gameObject8.GetComponent<Renderer>().enabled = true;
					gameObject8.GetComponent<Renderer>().material = mat3;
					gameObject8.GetComponent<Collider>().enabled = true;
				}
				GameObject[] larynx2Parts = estados4;
				foreach (GameObject gameObject9 in larynx2Parts)
				{
					gameObject9.GetComponent<Renderer>().enabled = true;
					gameObject9.GetComponent<Renderer>().material = mat3;
					gameObject9.GetComponent<Collider>().enabled = true;
				}
				GameObject[] diaphragmParts = estados5;
				foreach (GameObject gameObject10 in diaphragmParts)
				{
					gameObject10.GetComponent<Renderer>().enabled = true;
					gameObject10.GetComponent<Renderer>().material = mat5;
					gameObject10.GetComponent<Collider>().enabled = true;
				}
				myVariable = 3;
			}
			// In state 2 lungs and laringe2 are already x-ray. This step x-rays the rest, which
			// gives full x-ray.
			if (myVariable == 2)
			{
				estados = GameObject.FindGameObjectsWithTag("pulmao");
				estados2 = GameObject.FindGameObjectsWithTag("traqueia");
				estados3 = GameObject.FindGameObjectsWithTag("laringe");
				estados5 = GameObject.FindGameObjectsWithTag("diafragma");
				if (GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), ":: " + rotulo))
				{
					GameObject[] larynxParts = estados3;
					foreach (GameObject gameObject11 in larynxParts)
					{
						gameObject11.GetComponent<Renderer>().material = xray;
						gameObject11.GetComponent<Collider>().enabled = false;
					}
					GameObject[] tracheaParts = estados2;
					foreach (GameObject gameObject12 in tracheaParts)
					{
						gameObject12.GetComponent<Renderer>().material = xray;
						gameObject12.GetComponent<Collider>().enabled = false;
					}
					GameObject[] diaphragmParts = estados5;
					foreach (GameObject gameObject13 in diaphragmParts)
					{
						gameObject13.GetComponent<Renderer>().material = xray;
						gameObject13.GetComponent<Collider>().enabled = false;
					}
					myVariable = 0;
				}
			}
			// When the skin is in full state (btnPele 2), this step does not go to x-ray itself.
			// It sends search requests to the skin and the other systems and leaves myVariable at
			// 3.
			if (myVariable == 3 && GUI.Button(new Rect(10 * onScreenControl.dsx, 220 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "::: " + rotulo))
			{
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
					// First x-ray step covers lungs and laringe2 and turns off their colliders so
					// they cannot be picked.
					estados = GameObject.FindGameObjectsWithTag("pulmao");
					estados4 = GameObject.FindGameObjectsWithTag("laringe2");
					GameObject[] lungParts = estados;
					foreach (GameObject gameObject14 in lungParts)
					{
						gameObject14.GetComponent<Renderer>().material = xray;
						gameObject14.GetComponent<Collider>().enabled = false;
					}
					GameObject[] larynx2Parts = estados4;
					foreach (GameObject gameObject15 in larynx2Parts)
					{
						gameObject15.GetComponent<Renderer>().material = xray;
						gameObject15.GetComponent<Collider>().enabled = false;
					}
					myVariable = 2;
				}
			}
		}
		// Sets everything to x-ray and collider-off, then gives back the real material to only the
		// object searchV2 selected, chosen by its tag. Afterwards the state is 0.
		if (search == 1)
		{
			estados = GameObject.FindGameObjectsWithTag("pulmao");
			estados2 = GameObject.FindGameObjectsWithTag("traqueia");
			estados3 = GameObject.FindGameObjectsWithTag("laringe");
			estados4 = GameObject.FindGameObjectsWithTag("laringe2");
			estados5 = GameObject.FindGameObjectsWithTag("diafragma");
			GameObject[] lungParts = estados;
			foreach (GameObject gameObject16 in lungParts)
			{
				gameObject16.GetComponent<Renderer>().material = xray;
				gameObject16.GetComponent<Collider>().enabled = false;
			}
			GameObject[] tracheaParts = estados2;
			foreach (GameObject gameObject17 in tracheaParts)
			{
				gameObject17.GetComponent<Renderer>().material = xray;
				gameObject17.GetComponent<Collider>().enabled = false;
			}
			GameObject[] larynxParts = estados3;
			foreach (GameObject gameObject18 in larynxParts)
			{
				gameObject18.GetComponent<Renderer>().material = xray;
				gameObject18.GetComponent<Collider>().enabled = false;
			}
			GameObject[] larynx2Parts = estados4;
			foreach (GameObject gameObject19 in larynx2Parts)
			{
				gameObject19.GetComponent<Renderer>().material = xray;
				gameObject19.GetComponent<Collider>().enabled = false;
			}
			GameObject[] diaphragmParts = estados5;
			foreach (GameObject gameObject20 in diaphragmParts)
			{
				gameObject20.GetComponent<Renderer>().material = xray;
				gameObject20.GetComponent<Collider>().enabled = false;
			}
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
			// The request is cleared so it is handled once, and the state matches the x-ray look.
			search = 0;
			myVariable = 0;
		}
		// Hide request: hides and turns off the colliders of every group, then sets state 1 so the
		// next click restores them.
		if (search == 2)
		{
			estados = GameObject.FindGameObjectsWithTag("pulmao");
			estados2 = GameObject.FindGameObjectsWithTag("traqueia");
			estados3 = GameObject.FindGameObjectsWithTag("laringe");
			estados4 = GameObject.FindGameObjectsWithTag("laringe2");
			estados5 = GameObject.FindGameObjectsWithTag("diafragma");
			GameObject[] lungParts = estados;
			foreach (GameObject gameObject21 in lungParts)
			{
				gameObject21.GetComponent<Renderer>().enabled = false;
				gameObject21.GetComponent<Collider>().enabled = false;
			}
			GameObject[] tracheaParts = estados2;
			foreach (GameObject gameObject22 in tracheaParts)
			{
				gameObject22.GetComponent<Renderer>().enabled = false;
				gameObject22.GetComponent<Collider>().enabled = false;
			}
			GameObject[] larynxParts = estados3;
			foreach (GameObject gameObject23 in larynxParts)
			{
				gameObject23.GetComponent<Renderer>().enabled = false;
				gameObject23.GetComponent<Collider>().enabled = false;
			}
			GameObject[] larynx2Parts = estados4;
			foreach (GameObject gameObject24 in larynx2Parts)
			{
				gameObject24.GetComponent<Renderer>().enabled = false;
				gameObject24.GetComponent<Collider>().enabled = false;
			}
			GameObject[] diaphragmParts = estados5;
			foreach (GameObject gameObject25 in diaphragmParts)
			{
				gameObject25.GetComponent<Renderer>().enabled = false;
				gameObject25.GetComponent<Collider>().enabled = false;
			}
			search = 0;
			myVariable = 1;
		}
	}

	void Awake () { Main (); }

	/// <summary>
	/// Captures each group's original material from the first object with that tag. A missing tag
	/// makes FindWithTag return null and the GetComponent call throws. Reading .material gives a
	/// per-renderer instance.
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
