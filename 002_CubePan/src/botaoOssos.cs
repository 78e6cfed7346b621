/*
 * Draws one on-screen button that steps the meshes tagged osso, cartilagem and dentes through five
 * states held in the static ossos: 2 all normal, 3 cartilage x-rayed, 4 bones x-rayed with
 * cartilage normal again, 0 everything x-rayed, 1 everything hidden, then back to 2. The return to
 * normal runs in the Ossos coroutine, one group per frame, while the static aguarde shows a wait
 * message. Other scripts drive the same groups through the static search flag. Four of the five
 * button states reset legendaOssos.legendaosso to 0, which Main sets to 1.
 */
using UnityEngine;
using System.Collections;

public class botaoOssos : MonoBehaviour {
	/// <summary>
	/// Set by other scripts: 1 x-rays all three groups except the search target, and 2 hides them.
	/// It is cleared after handling, so a request runs once even though OnGUI fires several times
	/// per frame.
	/// </summary>
	static public int search;
	public GameObject[] estados;
	public Material mat;
	public Material xray;
	public GameObject objeto;
	/// <summary>
	/// Set to 1 while the Ossos coroutine restores the groups; OnGUI shows the wait text while it
	/// is 1.
	/// </summary>
	static public int aguarde;

	public GUISkin myskin;

	public GameObject[] estados2;
	/// <summary>
	/// mat2 is not set in this class; the restore uses whatever the Inspector assigns.
	/// </summary>
	public Material mat2;

	public GameObject[] estados3;
	public Material mat3;
	public GameObject objeto3;
	
	
	public string rotulo; public  string rotulobr = "Esqueleto", rotuloen = "Skeleton", rotulosp, rotulofr, rotulojp;
	/// <summary>
	/// Static and public, so the state is shared by every instance and outlives this object. It
	/// starts at 2, so the first click x-rays the cartilage.
	/// </summary>
	static public int ossos = 2;

	void  OnGUI (){

		GUI.skin = botaoPele.myskin;

	
		// A language code outside br, us, sp, fr and jp leaves rotulo at its last value.
		if  (idioma.cq == "br") {rotulo = rotulobr;}
		if  (idioma.cq == "us") {rotulo = rotuloen;} 
		if  (idioma.cq == "sp") {rotulo = rotulosp;} 
				if  (idioma.cq == "fr") {rotulo = rotulofr;}
		if  (idioma.cq == "sp") {rotulo = rotulosp;} 
		if  (idioma.cq == "jp") {rotulo = rotulojp;} 
		
		if (aguarde == 1) {
			// Unscaled and placed just right of and slightly above screen centre; on an 800 by 600
			// screen the box sits at x 410, y 295, 150 by 22.
			GUI.TextArea (new Rect (Screen.width*0.5f + 10, Screen.height  *0.5f -5, 150 , 22 ), "Aguarde" + " | " + "Wait");
		}

		// These are plain ifs, not else-ifs, so a state set by one block is tested by the blocks
		// after it in the same call. The shared rect is scaled by onScreenControl.dsx and dsy;
		// with both at 2 it is x 20, y 322, 220 by 100.
		if (onScreenControl.showControls == 1) {
						if (ossos == 0) {
								// State 0 (all x-rayed, colliders already off): hides all three
								// groups and clears aguarde.
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 161 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), " : " + rotulo)) {
					
										estados = GameObject.FindGameObjectsWithTag ("osso");
										estados2 = GameObject.FindGameObjectsWithTag ("cartilagem");
										estados3 = GameObject.FindGameObjectsWithTag ("dentes");
					
					
										foreach (GameObject o in estados) {
												o.GetComponent<Renderer> ().enabled = false;
										}
					
										foreach (GameObject o in estados2) {
												o.GetComponent<Renderer> ().enabled = false;
										}
					
										foreach (GameObject o in estados3) {
												o.GetComponent<Renderer> ().enabled = false;
										}

										legendaOssos.legendaosso = 0;					
					
										ossos = 1;
										aguarde = 0;
								}
						}

						if (ossos == 1) {
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 161 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), "   " + rotulo)) {

										// The coroutine reads the arrays filled at state 0 or by a
										// search of 2, without searching again. ossos becomes 2 at
										// once, so the next button shows while the groups are
										// still being restored over the following frames.
										StartCoroutine (Ossos ());		
										ossos = 2;																			
								}
						}
						
						if (ossos == 2) {
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 161 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), ":::: " + rotulo)) {

										estados2 = GameObject.FindGameObjectsWithTag ("cartilagem");

										// When botaoPele.btnPele is 2, the click only raises
										// search flags on skin and muscles and the cartilage keeps
										// its look. In both branches the state still moves to 3.
										if (botaoPele.btnPele == 2) {
												botaoPele.search = 1;
												botaoMusculatura.search = 2;
										} else {
												foreach (GameObject o in estados2) {
														o.GetComponent<Renderer> ().material = xray;
													o.GetComponent<Collider> ().enabled = false;
												}
										}										


										legendaOssos.legendaosso = 0;					

										ossos = 3;
								}
						}
						
						// State 3: bones go to x-ray and lose their colliders, while cartilage is
						// shown again with mat2, which undoes the state-2 x-ray.
						if (ossos == 3) {
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 161 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), "::: " + rotulo)) {
					
										estados = GameObject.FindGameObjectsWithTag ("osso");
										estados2 = GameObject.FindGameObjectsWithTag ("cartilagem");
					
					
										foreach (GameObject o in estados) {
												o.GetComponent<Renderer> ().material = xray;
												o.GetComponent<Collider> ().enabled = false;
										}
					
										foreach (GameObject o in estados2) {
												o.GetComponent<Renderer> ().enabled = true;
												o.GetComponent<Renderer> ().material = mat2;
												o.GetComponent<Collider> ().enabled = true;
										}

										legendaOssos.legendaosso = 0;					

										ossos = 4;
								}
						}
						
						// State 4: teeth and cartilage join the bones in x-ray, so after this
						// click every group is x-rayed with its colliders off.
						if (ossos == 4) {
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 161 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), ":: " + rotulo)) {
					
										estados2 = GameObject.FindGameObjectsWithTag ("cartilagem");										
										estados3 = GameObject.FindGameObjectsWithTag ("dentes");
					
										foreach (GameObject o in estados3) {
												o.GetComponent<Renderer> ().material = xray;
												o.GetComponent<Collider> ().enabled = false;
										}
					
										foreach (GameObject o in estados2) {
												o.GetComponent<Renderer> ().material = xray;
												o.GetComponent<Collider> ().enabled = false;
										}

										legendaOssos.legendaosso = 0;					

										ossos = 0;
								}
						}
				}
		
		
		
		// Handled outside the showControls check, so requests run even while the buttons are
		// hidden.
		if (search == 1) {
			estados = GameObject.FindGameObjectsWithTag ("osso");
			estados2 = GameObject.FindGameObjectsWithTag ("cartilagem");
			estados3 = GameObject.FindGameObjectsWithTag ("dentes");
			
			foreach (GameObject o in estados) {
				o.GetComponent<Renderer>().material = xray;
				o.GetComponent<Collider>().enabled = false;
			}
			
			foreach (GameObject o in estados2) {
				o.GetComponent<Renderer>().material = xray;
				o.GetComponent<Collider>().enabled = false;
			}
			
			foreach (GameObject o in estados3) {
				o.GetComponent<Renderer>().material = xray;
				o.GetComponent<Collider>().enabled = false;
			}

			// Only searchV2.target gets its normal material back, picked by searchV2.realtag, and
			// its collider stays off. Setting ossos to 0 makes the next click hide everything.
			if (searchV2.realtag == "osso") { searchV2.target.GetComponent<Renderer>().material = mat;}
			if (searchV2.realtag == "cartilagem") {  searchV2.target.GetComponent<Renderer>().material = mat2;}
			if (searchV2.realtag == "dentes") {  searchV2.target.GetComponent<Renderer>().material = mat3;}			
			
			search = 0;
			ossos = 0;
		}
		
		
		// Hides all groups, turns off their colliders and sets ossos to 1, so the next click runs
		// the Ossos restore.
		if (search == 2) {
			estados = GameObject.FindGameObjectsWithTag ("osso");
			estados2 = GameObject.FindGameObjectsWithTag ("cartilagem");
			estados3 = GameObject.FindGameObjectsWithTag ("dentes");
			
			foreach (GameObject o in estados) {
				o.GetComponent<Renderer>().enabled = false;
				o.GetComponent<Collider>().enabled = false;
			}
			
			foreach (GameObject o in estados2) {
				o.GetComponent<Renderer>().enabled = false;
				o.GetComponent<Collider>().enabled = false;
			}
			
			foreach (GameObject o in estados3) {
				o.GetComponent<Renderer>().enabled = false;
				o.GetComponent<Collider>().enabled = false;
			}
			
			search = 0;
			ossos = 1;
		}
	}
	
	
	/// <summary>
	/// Restores bones, then cartilage, then teeth, each after a yield of null that waits one frame.
	/// The first yield lets the wait text be drawn in a frame before any group changes, and four
	/// frames pass in all before aguarde returns to 0.
	/// </summary>
	IEnumerator  Ossos (){
		aguarde = 1;

		yield return null;
				
		foreach (GameObject o in estados) {
			o.GetComponent<Renderer>().enabled = true;
			o.GetComponent<Renderer>().material = mat;
			o.GetComponent<Collider>().enabled = true;

		}
		
		yield return null;

		foreach (GameObject o in estados2) {
			o.GetComponent<Renderer>().enabled = true;
			o.GetComponent<Renderer>().material = mat2;
			o.GetComponent<Collider>().enabled = true;

		}
		
		yield return null;

		foreach (GameObject o in estados3) {
			o.GetComponent<Renderer>().enabled = true;
			o.GetComponent<Renderer>().material = mat3;
			o.GetComponent<Collider>().enabled = true;

		}

		yield return null;

		aguarde = 0;
	}

	
	
	/// <summary>
	/// Awake runs before OnGUI, so mat and mat3 are set before any restore uses them.
	/// </summary>
	void Awake () { Main (); }

	/// <summary>
	/// Runs once when the object wakes: mat and mat3 come from the first bone and tooth found.
	/// FindWithTag returns null if no object has the tag, and the next line would then throw.
	/// </summary>
	void  Main (){
		
		legendaOssos.legendaosso = 1;

		objeto = GameObject.FindWithTag("osso");
		mat = objeto.GetComponent<Renderer>().material;

		objeto3 = GameObject.FindWithTag("dentes"); 
		mat3 = objeto3.GetComponent<Renderer>().material;

		
	}
	
	
}
