/*
 * Draws one on-screen toggle that moves the meshes tagged cerebro, cerebelo, olho and nervo
 * through three looks: normal, x-ray with colliders off, and hidden. btnNervoso holds the current
 * look, and each click on the single button applies the next one, going 2 to 0 to 1 and back to 2.
 * The static search flag lets other scripts drive the same groups from outside: 1 x-rays
 * everything except searchV2.target, and 2 hides everything. The brain and cerebellum materials
 * used to restore the normal look are read in Awake.
 */
using UnityEngine;

public class botaoNervoso : MonoBehaviour {
	/// <summary>
	/// Current look: 2 normal, 0 x-ray, 1 hidden. It starts at 2, so the first click x-rays the
	/// groups.
	/// </summary>
	int btnNervoso = 2;
	/// <summary>
	/// Request set by other scripts and read on the next OnGUI call: 1 x-rays every group except
	/// the search target, 2 hides them, and any other value does nothing. It is reset to 0 once
	/// handled, so the work runs once even though OnGUI is called several times per frame.
	/// </summary>
	static public int search;

	/// <summary>
	/// Filled by FindGameObjectsWithTag before the x-ray or hide steps. The restore step reuses
	/// these arrays without searching again, so an object tagged after that search is not restored.
	/// </summary>
	public GameObject[]  estados1;
	public Material mat1;
	public GameObject objeto1;

	public GameObject[]  estados2;
	public Material mat2;
	public GameObject objeto2;

	/// <summary>
	/// mat3 and mat4 are not set in this class; as public fields they keep whatever the Inspector
	/// assigns.
	/// </summary>
	public GameObject[]  estados3;
	public Material mat3;

	public GameObject[]  estados4;
	public Material mat4;

	/// <summary>
	/// Material put on every mesh for the x-ray look. The materials above are what the restore step
	/// puts back.
	/// </summary>
	public Material xray;

	public string rotulo; public  string rotulobr = "Nervoso", rotuloen = "Nervous", rotulosp, rotulofr, rotulojp;

	public GUISkin myskin;

	void  OnGUI (){

		// Uses the skin held statically by botaoPele, not this object's own myskin.
		GUI.skin = botaoPele.myskin;

		// Picks the label for the language code in idioma.cq. A code outside these five leaves
		// rotulo at its previous value.
		if  (idioma.cq == "br") {rotulo = rotulobr;}
		if  (idioma.cq == "us") {rotulo = rotuloen;} 
		if  (idioma.cq == "sp") {rotulo = rotulosp;} 
		if  (idioma.cq == "jp") {rotulo = rotulojp;} 
		if  (idioma.cq == "fr") {rotulo = rotulofr;} 


		// These three blocks are plain ifs, not else-ifs, so a look set by one block is tested
		// again by the blocks after it in the same call. All three share one rect scaled by
		// onScreenControl.dsx and dsy; with both at 1.5 it is x 15, y 510, 165 by 75.
		if (onScreenControl.showControls == 1) {
						if (btnNervoso == 0) {
								// Look 0 (x-ray): hides the renderers. The colliders were already
								// turned off when the x-ray look was applied, so the hidden meshes
								// have no active collider.
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 340 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), " : " + rotulo)) {

										estados1 = GameObject.FindGameObjectsWithTag ("cerebro");
										estados2 = GameObject.FindGameObjectsWithTag ("cerebelo");
										estados3 = GameObject.FindGameObjectsWithTag ("olho");
										estados4 = GameObject.FindGameObjectsWithTag ("nervo");
					
					
										foreach (GameObject o in estados1) {
												o.GetComponent<Renderer> ().enabled = false;
										}
					
										foreach (GameObject o in estados2) {
												o.GetComponent<Renderer> ().enabled = false;
										}
					
										foreach (GameObject o in estados3) {
												o.GetComponent<Renderer> ().enabled = false;
										}

										foreach (GameObject o in estados4) {
												o.GetComponent<Renderer> ().enabled = false;
										}

					
										btnNervoso = 1;
								}
						}

						if (btnNervoso == 1) {
								// Look 1 (hidden): shows every mesh again with its normal material
								// and turns its collider back on.
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 340 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), "   " + rotulo)) {
					
										foreach (GameObject o in estados1) {
												o.GetComponent<Renderer> ().enabled = true;
												o.GetComponent<Renderer> ().material = mat1;
												o.GetComponent<Collider> ().enabled = true;
										}
					
										foreach (GameObject o in estados2) {
												o.GetComponent<Renderer> ().enabled = true;
												o.GetComponent<Renderer> ().material = mat2;
												o.GetComponent<Collider> ().enabled = true;
										}
					
										foreach (GameObject o in estados3) {
												o.GetComponent<Renderer> ().enabled = true;
												o.GetComponent<Renderer> ().material = mat3;
												o.GetComponent<Collider> ().enabled = true;
										}

										foreach (GameObject o in estados4) {
												o.GetComponent<Renderer> ().enabled = true;
												o.GetComponent<Renderer> ().material = mat4;
												o.GetComponent<Collider> ().enabled = true;
										}
					
										btnNervoso = 2;
								}
						}
	
						if (btnNervoso == 2) {
								if (GUI.Button (new Rect (10 * (onScreenControl.dsx), 340 * (onScreenControl.dsy), 110 * (onScreenControl.dsx), 50 * (onScreenControl.dsy)), ":: " + rotulo)) {
										// When botaoPele.btnPele is 2, the click only raises
										// search flags on botaoPele and the other listed classes,
										// and btnNervoso stays 2. The x-ray below runs only for
										// other values of btnPele.
										if (botaoPele.btnPele == 2) {
												botaoPele.search = 1;
												botaoMusculatura.search = 2;
												botaoOssos.search = 1;
												botaoGenitalUrinario.search = 1;
												botaoRespiratorio.search = 1;
												botaoCirculacao.search = 1;
												botaoDigestivo.search = 1;
												botaoLinfatico.search = 1;
										} else {
												estados1 = GameObject.FindGameObjectsWithTag ("cerebro");
												estados2 = GameObject.FindGameObjectsWithTag ("cerebelo");
												estados3 = GameObject.FindGameObjectsWithTag ("olho");
												estados4 = GameObject.FindGameObjectsWithTag ("nervo");
							
										
												foreach (GameObject o in estados1) {
														o.GetComponent<Renderer> ().material = xray;
														o.GetComponent<Collider> ().enabled = false;
												}
							
												foreach (GameObject o in estados2) {
														o.GetComponent<Renderer> ().material = xray;
														o.GetComponent<Collider> ().enabled = false;
												}
							
												foreach (GameObject o in estados3) {
														o.GetComponent<Renderer> ().material = xray;
														o.GetComponent<Collider> ().enabled = false;
												}

												foreach (GameObject o in estados4) {
														o.GetComponent<Renderer> ().material = xray;
														o.GetComponent<Collider> ().enabled = false;
												}
							
												btnNervoso = 0;
										}
								}
						}
				}


		// This sits outside the showControls check, so requests are handled even while the buttons
		// are hidden.
		if (search == 1) {
			estados1 = GameObject.FindGameObjectsWithTag ("cerebro");
			estados2 = GameObject.FindGameObjectsWithTag ("cerebelo");
			estados3 = GameObject.FindGameObjectsWithTag ("olho");
			estados4 = GameObject.FindGameObjectsWithTag ("nervo");
			
			foreach (GameObject o in estados1) {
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

			foreach (GameObject o in estados4) {
				o.GetComponent<Renderer>().material = xray;
				o.GetComponent<Collider>().enabled = false;
			}

			// Only the object in searchV2.target gets its normal material back, chosen by
			// searchV2.realtag, and its collider stays off like the rest. A tag outside these four
			// leaves every group in x-ray.
			if (searchV2.realtag == "cerebro") { searchV2.target.GetComponent<Renderer>().material = mat1;}
			if (searchV2.realtag == "cerebelo") {  searchV2.target.GetComponent<Renderer>().material = mat2;}
			if (searchV2.realtag == "olho") {  searchV2.target.GetComponent<Renderer>().material = mat3;}			
			if (searchV2.realtag == "nervo") {  searchV2.target.GetComponent<Renderer>().material = mat4;}


			search = 0;
			// Records the x-ray look, so the next click hides the groups.
			btnNervoso = 0;
		}
		
		// Hides every group and turns off its colliders, then records look 1 so the next click
		// restores them.
		if (search == 2) {
			estados1 = GameObject.FindGameObjectsWithTag ("cerebro");
			estados2 = GameObject.FindGameObjectsWithTag ("cerebelo");
			estados3 = GameObject.FindGameObjectsWithTag ("olho");
			estados4 = GameObject.FindGameObjectsWithTag ("nervo");
			
			foreach (GameObject o in estados1) {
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

			foreach (GameObject o in estados4) {
				o.GetComponent<Renderer>().enabled = false;
				o.GetComponent<Collider>().enabled = false;
			}
			
			search = 0;
			btnNervoso = 1;
		}
	}


	/// <summary>
	/// Awake runs before any OnGUI call, so mat1 and mat2 are set before a restore reads them.
	/// </summary>
	void Awake () { Main (); }

	/// <summary>
	/// Runs once when the object wakes: mat1 and mat2 come from the first brain and cerebellum
	/// found. FindWithTag returns null when no object has the tag, and the next line throws.
	/// </summary>
	void  Main (){
		
		objeto1 = GameObject.FindWithTag("cerebro");
		mat1 = objeto1.GetComponent<Renderer>().material;

		objeto2 = GameObject.FindWithTag("cerebelo");
		mat2 = objeto2.GetComponent<Renderer>().material;

	}
}
