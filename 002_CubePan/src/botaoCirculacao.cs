/*
 * Drives a three-state on-screen button for the venous, arterial and heart objects, which it finds
 * each time by the tags venoso, arterial and coracao. Each click moves btnCirculacao along a
 * cycle. State 2 gives the groups x-ray materials and turns their colliders off, state 0 hides
 * them, and state 1 starts the circula coroutine, which restores their real materials and leads
 * back to 2. Other scripts can also drive it through the static search flag: 1 x-rays the groups
 * but highlights searchV2.target, and 2 hides them.
 */
using UnityEngine;
using System.Collections;

public class botaoCirculacao : MonoBehaviour {
	

	/// <summary>
	/// Button state, 0, 1 or 2. Each OnGUI call draws only the button for the current state, and
	/// the constructor starts it at 2.
	/// </summary>
	private int btnCirculacao;
	/// <summary>
	/// Set from outside and read on the next OnGUI call, which resets it to 0: 1 isolates the
	/// searched object and 2 hides the whole system.
	/// </summary>
	public static int search;
	/// <summary>
	/// Set to 1 while circula runs, which makes OnGUI draw the wait box beside the screen centre.
	/// </summary>
	public static int aguarde;
	
	public GameObject[] estados;
	public Material mat;

	public GameObject[] estados2;
	public Material mat2;

	public GameObject[] estados3;
	public Material mat3;

	public Material xrayart;
	public Material xrayven;
	public Material xray;
	/// <summary>
	/// Chosen on each OnGUI call from idioma.cq; for any other language code it keeps its last
	/// value.
	/// </summary>
	public string rotulo;
	public string rotulobr;
	public string rotuloen;
	public string rotulosp;
	public string rotulofr;
	public string rotulojp;
	
	public GUISkin myskin;

	public botaoCirculacao () 
	{
		this.btnCirculacao = 2;
		this.rotulobr = "Circulatório";
		this.rotuloen = "Circulatory";
	}
	
	public virtual void OnGUI () 
	{
		GUI.skin = botaoPele.myskin;
		if (idioma.cq == "br")
		this.rotulo = this.rotulobr;
		if (idioma.cq == "us")
		this.rotulo = this.rotuloen;
		if (idioma.cq == "sp")
		this.rotulo = this.rotulosp;
		if (idioma.cq == "jp")
		this.rotulo = this.rotulojp;
		if (idioma.cq == "fr")
		this.rotulo = this.rotulofr;
		if (botaoCirculacao.aguarde == 1)
		GUI.TextArea(new Rect(Screen.width * 0.5f + 10, Screen.height * 0.5f - 5, 150, 22), "Aguarde | Wait");
		if (onScreenControl.showControls == 1)
		{
			if (this.btnCirculacao == 0 && GUI.Button(new Rect(10 * onScreenControl.dsx, 280 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), " : " + this.rotulo))
			{
				// The arrays are refreshed here so that the circula coroutine, started from state
				// 1, later shows these same hidden objects again.
				this.estados = GameObject.FindGameObjectsWithTag("venoso");
				this.estados2 = GameObject.FindGameObjectsWithTag("arterial");
				this.estados3 = GameObject.FindGameObjectsWithTag("coracao");
				foreach (GameObject obj in this.estados)
				{
					obj.GetComponent<Renderer>().enabled = false;
				}
				foreach (GameObject obj in this.estados2)
				{
					obj.GetComponent<Renderer>().enabled = false;
				}
				foreach (GameObject obj in this.estados3)
				{
					obj.GetComponent<Renderer>().enabled = false;
				}
				this.btnCirculacao = 1;
			}
			if (this.btnCirculacao == 1 && GUI.Button(new Rect(10 * onScreenControl.dsx, 280 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "   " + this.rotulo))
			{
				 	// btnCirculacao becomes 2 at once, while the coroutine goes on over the next
				 	// frames.
				 	StartCoroutine( circula() );
				this.btnCirculacao = 2;
			}
			if (this.btnCirculacao == 2 && GUI.Button(new Rect(10 * onScreenControl.dsx, 280 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), ":: " + this.rotulo))
			{
				// With botaoPele.btnPele at 2, this click changes nothing on these objects and
				// leaves btnCirculacao at 2. It only posts search requests to the other system
				// buttons.
				if (botaoPele.btnPele == 2)
				{
					botaoPele.search = 1;
					botaoMusculatura.search = 2;
					botaoOssos.search = 1;
					botaoGenitalUrinario.search = 1;
					botaoRespiratorio.search = 1;
					botaoNervoso.search = 1;
					botaoDigestivo.search = 1;
					botaoLinfatico.search = 1;
				}
				else
				{
					
					this.estados = GameObject.FindGameObjectsWithTag("venoso");
					this.estados2 = GameObject.FindGameObjectsWithTag("arterial");
					this.estados3 = GameObject.FindGameObjectsWithTag("coracao");
					foreach (GameObject obj in this.estados)
					{
						obj.GetComponent<Renderer>().material = this.xrayven;
						obj.GetComponent<Collider>().enabled = false;
					}
					foreach (GameObject obj in this.estados2)
					{
						obj.GetComponent<Renderer>().material = this.xrayart;
						obj.GetComponent<Collider>().enabled = false;
					}
					foreach (GameObject obj in this.estados3)
					{
						obj.GetComponent<Renderer>().material = this.xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					this.btnCirculacao = 0;
				}
			}
		}
		if (botaoCirculacao.search == 1)
		{
			this.estados = GameObject.FindGameObjectsWithTag("venoso");
			this.estados2 = GameObject.FindGameObjectsWithTag("arterial");
			this.estados3 = GameObject.FindGameObjectsWithTag("coracao");
			foreach (GameObject obj in this.estados)
			{
				obj.GetComponent<Renderer>().material = this.xrayven;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in this.estados2)
			{
				obj.GetComponent<Renderer>().material = this.xrayart;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in this.estados3)
			{
				obj.GetComponent<Renderer>().material = this.xrayart;
				obj.GetComponent<Collider>().enabled = false;
			}
			// After the whole system turns x-ray, only the searched object gets back the normal
			// material of its own group.
			if (searchV2.realtag == "venoso")
			(searchV2.target.GetComponent<Renderer>()).material = this.mat;
			if (searchV2.realtag == "arterial")
			(searchV2.target.GetComponent<Renderer>()).material = this.mat2;
			if (searchV2.realtag == "coracao")
			(searchV2.target.GetComponent<Renderer>()).material = this.mat3;
			botaoCirculacao.search = 0;
			this.btnCirculacao = 0;
		}
		if (botaoCirculacao.search == 2)
		{
			this.estados = GameObject.FindGameObjectsWithTag("venoso");
			this.estados2 = GameObject.FindGameObjectsWithTag("arterial");
			this.estados3 = GameObject.FindGameObjectsWithTag("coracao");
			foreach (GameObject obj in this.estados)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in this.estados2)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			foreach (GameObject obj in this.estados3)
			{
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			botaoCirculacao.search = 0;
			// State 1 makes the next click start circula, which brings the hidden objects back.
			this.btnCirculacao = 1;
		}
		// Input.mousePosition counts y from the bottom while GUI rects count from the top, so the
		// box is placed at Screen.height minus y.
		if (GUI.tooltip != string.Empty)
		GUI.TextArea(new Rect(Input.mousePosition.x + 10, Screen.height - Input.mousePosition.y - 5, 210, 22), GUI.tooltip);
	}
	
	/// <summary>
	/// Restores one group per frame, with yields between groups, and sets the heart group both
	/// first and last. It does no tag lookup of its own and works on the arrays filled by the last
	/// search.
	/// </summary>
	public virtual IEnumerator circula ()
	{
		botaoCirculacao.aguarde = 1;
		foreach (GameObject obj in this.estados3)
		{
			obj.GetComponent<Renderer>().material = this.mat3;
			obj.GetComponent<Collider>().enabled = true;
			obj.GetComponent<Renderer>().enabled = true;
		}
		yield return null;
		foreach (GameObject obj in this.estados)
		{
			obj.GetComponent<Renderer>().material = this.mat;
			obj.GetComponent<Collider>().enabled = true;
			obj.GetComponent<Renderer>().enabled = true;
		}
		yield return null;
		foreach (GameObject obj in this.estados2)
		{
			obj.GetComponent<Renderer>().material = this.mat2;
			obj.GetComponent<Collider>().enabled = true;
			obj.GetComponent<Renderer>().enabled = true;
		}
		yield return null;
		foreach (GameObject obj in this.estados3)
		{
			obj.GetComponent<Renderer>().material = this.mat3;
			obj.GetComponent<Collider>().enabled = true;
			obj.GetComponent<Renderer>().enabled = true;
		}
		botaoCirculacao.aguarde = 0;
	}
}
