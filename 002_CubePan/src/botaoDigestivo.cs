/*
 * Runs one on-screen button that moves eight groups of tagged scene objects through a four-state
 * cycle. The states are: full view with each group's own material, then x-ray on the "figado",
 * "cecon" and "colon" groups, then x-ray on the rest, then hidden, then full view again. The
 * private counter btnDigestivo holds the state, picks which button is drawn and decides what a
 * click does. Most clicks re-query the tags and rewrite renderers, materials and colliders. Other
 * classes drive it through the static search flag, which either x-rays every group and restores
 * one searched target, or hides everything.
 */
using UnityEngine;

public class botaoDigestivo : MonoBehaviour {

	/// <summary>
	/// Each estadosN array holds the objects found under one tag, and matN is the material they get
	/// back in full view: estados/mat for "digestivo", 1 for "digestivo2", 2 for "lingua", 3 for
	/// "figado", 4 for "baco", 5 for "pancreas", 6 for "cecon" and 7 for "colon". The arrays are
	/// refilled by FindGameObjectsWithTag before most loops, so what the inspector holds is
	/// overwritten.
	/// </summary>
	public GameObject[] estados;
	public Material mat;

	public GameObject[] estados1;
	public Material mat1;

	public GameObject[] estados2;
	public Material mat2;
	
	public GameObject[] estados3;
	public Material mat3;

	public GameObject[] estados4;
	public Material mat4;

	public GameObject[] estados5;
	public Material mat5;
	/// <summary>
	/// Set in Main to the first object tagged "pancreas", and read there to fill mat5.
	/// </summary>
	public GameObject objeto5;

	public GameObject[] estados6;
	public Material mat6;

	public GameObject[] estados7;
	public Material mat7;

	/// <summary>
	/// Material put on the groups by the x-ray steps and by search 1. Colliders are turned off
	/// alongside it, so those objects stop taking raycast hits.
	/// </summary>
	public Material xray;

	/// <summary>
	/// Text shown after the state prefix. It is reset from the matching rotuloXX on each OnGUI call
	/// and left unchanged when idioma.cq is none of the five codes.
	/// </summary>
	public string rotulo;
	public string rotulobr = "Digestório"; 
	public string rotuloen = "Digestive";
	public string rotulosp; 
	public string rotulofr; 
	public string rotulojp;

	/// <summary>
	/// Button state, starting at 3 (full view). Clicks move it 3→2→0→1→3; search 1 forces 0 and
	/// search 2 forces 1. The label prefix shows the state: "::: " for 3, ":: " for 2, " : " for 0
	/// and spaces for 1.
	/// </summary>
	private int btnDigestivo = 3; 
	public GUISkin myskin; 
	/// <summary>
	/// Request flag written from outside this class. The values 1 and 2 are each handled in the
	/// next OnGUI call and then reset to 0; other values do nothing.
	/// </summary>
	public static int search; 

	public void OnGUI(){
		// The skin comes from botaoPele's static myskin.
		GUI.skin = botaoPele.myskin; 
		if (idioma.cq == "br") rotulo = rotulobr;
        if (idioma.cq == "us") rotulo = rotuloen;
        if (idioma.cq == "sp") rotulo = rotulosp;
        if (idioma.cq == "jp") rotulo = rotulojp;
        if (idioma.cq == "fr") rotulo = rotulofr;
		// The button is drawn only while showControls is 1, but the search branches below run
		// whatever its value.
		if (onScreenControl.showControls == 1){
			
			// State 0: a click hides the renderers of all eight groups and moves to 1, leaving
			// colliders as earlier states set them. estados6 and estados7 are not re-queried here;
			// they hold the arrays last filled by state 2 or by search 1, the only two paths into
			// state 0.
			if(btnDigestivo == 0){
				// All four states draw the same rect, scaled per axis. With dsx 2 and dsy 1.5 it
				// sits at (20, 600) and measures 220 by 75.
				if(GUI.Button(new Rect(10 * onScreenControl.dsx,400 * onScreenControl.dsy,110 * onScreenControl.dsx,50 * onScreenControl.dsy), " : " + rotulo)){
					
					estados = GameObject.FindGameObjectsWithTag("digestivo");
					estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
					estados2 = GameObject.FindGameObjectsWithTag("lingua");
					estados3 = GameObject.FindGameObjectsWithTag("figado");
					estados4 = GameObject.FindGameObjectsWithTag("baco");
					estados5 = GameObject.FindGameObjectsWithTag("pancreas");
					
					
					
					foreach (GameObject obj in estados )obj.GetComponent<Renderer>().enabled=false;
						
					foreach (GameObject obj in estados1 )obj.GetComponent<Renderer>().enabled=false;
						
					foreach (GameObject obj in estados2 )obj.GetComponent<Renderer>().enabled=false;
						
					foreach (GameObject obj in estados3 )obj.GetComponent<Renderer>().enabled=false;
						
					foreach (GameObject obj in estados4 )obj.GetComponent<Renderer>().enabled=false;
						
					foreach (GameObject obj in estados5 )obj.GetComponent<Renderer>().enabled=false;

					foreach (GameObject obj in estados6 )obj.GetComponent<Renderer>().enabled=false;
						
					foreach (GameObject obj in estados7 )obj.GetComponent<Renderer>().enabled=false;



					btnDigestivo = 1; 
				}
			}
			
			// State 1: a click shows all eight groups, gives each its own mat, turns their
			// colliders back on and returns to 3.
			if(btnDigestivo == 1){
				if(GUI.Button(new Rect(10 * onScreenControl.dsx,400 * onScreenControl.dsy,110 * onScreenControl.dsx,50 * onScreenControl.dsy), "   " + rotulo)){
					estados = GameObject.FindGameObjectsWithTag("digestivo");
					foreach (GameObject obj in estados  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat;
						obj.GetComponent<Collider>().enabled = true;
					}

					estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
					foreach (GameObject obj in estados1  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat1;
						obj.GetComponent<Collider>().enabled = true;
					}
					
					estados2 = GameObject.FindGameObjectsWithTag("lingua");
					foreach (GameObject obj in estados2  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat2;
						obj.GetComponent<Collider>().enabled = true;
					}
					
					estados3 = GameObject.FindGameObjectsWithTag("figado");
					foreach (GameObject obj in estados3  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat3;
						obj.GetComponent<Collider>().enabled = true;
					}
					
					estados4 = GameObject.FindGameObjectsWithTag("baco");
					foreach (GameObject obj in estados4  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat4;
						obj.GetComponent<Collider>().enabled = true;
					}
					
					estados5 = GameObject.FindGameObjectsWithTag("pancreas");
					foreach (GameObject obj in estados5  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat5;
						obj.GetComponent<Collider>().enabled = true;
					}

					estados6 = GameObject.FindGameObjectsWithTag("cecon");
					foreach (GameObject obj in estados6  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat6;
						obj.GetComponent<Collider>().enabled = true;
					}

					estados7 = GameObject.FindGameObjectsWithTag("colon");
					foreach (GameObject obj in estados7  ){
						obj.GetComponent<Renderer>().enabled = true;
						obj.GetComponent<Renderer>().material = mat7;
						obj.GetComponent<Collider>().enabled = true;
					}

					btnDigestivo = 3;
				}
				
			}
			
			// State 3: what the click does depends on botaoPele.btnPele. When that is 2, this
			// class changes no objects itself; it sets the other buttons' search flags (2 for
			// botaoMusculatura, 1 for the rest) and stays in 3. Otherwise only the "figado",
			// "cecon" and "colon" groups get xray and the state moves to 2.
			if(btnDigestivo == 3){
				if(GUI.Button(new Rect(10 * onScreenControl.dsx,400 * onScreenControl.dsy,110 * onScreenControl.dsx,50 * onScreenControl.dsy),  "::: " + rotulo)){
					if(botaoPele.btnPele == 2){
						botaoPele.search = 1;
						
						botaoMusculatura.search = 2;
						botaoOssos.search = 1;
						botaoGenitalUrinario.search = 1;
						botaoRespiratorio.search = 1;
						botaoNervoso.search = 1; 
						botaoCirculacao.search = 1;
						botaoLinfatico.search = 1;
					}else{
						estados3 = GameObject.FindGameObjectsWithTag("figado");
						foreach (GameObject obj in estados3  ){
							obj.GetComponent<Renderer>().material = xray;
							obj.GetComponent<Collider>().enabled = false;
						}

						estados6 = GameObject.FindGameObjectsWithTag("cecon");
						foreach (GameObject obj in estados6  ){
							obj.GetComponent<Renderer>().material = xray;
							obj.GetComponent<Collider>().enabled = false;
						}

						estados7 = GameObject.FindGameObjectsWithTag("colon");
						foreach (GameObject obj in estados7  ){
							obj.GetComponent<Renderer>().material = xray;
							obj.GetComponent<Collider>().enabled = false;
						}

						btnDigestivo = 2;
					}
					
				}
				
			}
			
			// State 2: the remaining five groups get xray and the state moves to 0. "figado",
			// "cecon" and "colon" are only re-queried here, because state 3, the only way into
			// state 2, already switched them.
			if(btnDigestivo == 2){
				if(GUI.Button(new Rect(10 * onScreenControl.dsx,400 * onScreenControl.dsy,110 * onScreenControl.dsx,50 * onScreenControl.dsy), ":: " + rotulo)){
					estados = GameObject.FindGameObjectsWithTag("digestivo");
					foreach (GameObject obj in estados  ){
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					
					estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
					foreach (GameObject obj in estados1  ){
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					
					estados2 = GameObject.FindGameObjectsWithTag("lingua");
					foreach (GameObject obj in estados2  ){
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					
					estados3 = GameObject.FindGameObjectsWithTag("figado");
					
					estados4 = GameObject.FindGameObjectsWithTag("baco");
					foreach (GameObject obj in estados4  ){
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}
					
					estados5 = GameObject.FindGameObjectsWithTag("pancreas");
					foreach (GameObject obj in estados5  ){
						obj.GetComponent<Renderer>().material = xray;
						obj.GetComponent<Collider>().enabled = false;
					}


					estados6 = GameObject.FindGameObjectsWithTag("cecon");
					
					estados7 = GameObject.FindGameObjectsWithTag("colon");

					btnDigestivo = 0;
				}
			}
			
		}
		
		// search 1: every group gets xray with colliders off, then the single object
		// searchV2.target gets back the material of its tag as named by searchV2.realtag. For
		// example, realtag "baco" gives the target mat4. Setting the state to 0 makes the next
		// click hide everything.
		if(search == 1){
			
			estados = GameObject.FindGameObjectsWithTag("digestivo");
			foreach (GameObject obj in estados  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
			foreach (GameObject obj in estados1  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados2 = GameObject.FindGameObjectsWithTag("lingua");
			foreach (GameObject obj in estados2  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados3 = GameObject.FindGameObjectsWithTag("figado");
			foreach (GameObject obj in estados3  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados4 = GameObject.FindGameObjectsWithTag("baco");
			foreach (GameObject obj in estados4  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados5 = GameObject.FindGameObjectsWithTag("pancreas");
			foreach (GameObject obj in estados5  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}

			estados6 = GameObject.FindGameObjectsWithTag("cecon");
			foreach (GameObject obj in estados6  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados7 = GameObject.FindGameObjectsWithTag("colon");
			foreach (GameObject obj in estados7  ){
				obj.GetComponent<Renderer>().material = xray;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			// When realtag matches none of the eight tags, no material is set on the target.
			if (searchV2.realtag == "digestivo")
				searchV2.target.GetComponent<Renderer>().material = mat;
			if (searchV2.realtag == "digestivo2")
				searchV2.target.GetComponent<Renderer>().material = mat1;
			if (searchV2.realtag == "lingua")
				searchV2.target.GetComponent<Renderer>().material = mat2;
			if (searchV2.realtag == "figado")
				searchV2.target.GetComponent<Renderer>().material = mat3;
			if (searchV2.realtag == "baco")
				searchV2.target.GetComponent<Renderer>().material = mat4;
			if (searchV2.realtag == "pancreas")
				searchV2.target.GetComponent<Renderer>().material = mat5;
			if (searchV2.realtag == "cecon")
				searchV2.target.GetComponent<Renderer>().material = mat6;
			if (searchV2.realtag == "colon")
				searchV2.target.GetComponent<Renderer>().material = mat7;
			

			search = 0;
			btnDigestivo = 0; 


		}
		
		// search 2: every group is hidden with colliders off, and the state is set to 1 so that
		// the next click shows all groups with their own materials.
		if(search == 2){
			
			estados = GameObject.FindGameObjectsWithTag("digestivo");
			foreach (GameObject obj in estados  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
			foreach (GameObject obj in estados1  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados2 = GameObject.FindGameObjectsWithTag("lingua");
			foreach (GameObject obj in estados2  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados3 = GameObject.FindGameObjectsWithTag("figado");
			foreach (GameObject obj in estados3  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados4 = GameObject.FindGameObjectsWithTag("baco");
			foreach (GameObject obj in estados4  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados5 = GameObject.FindGameObjectsWithTag("pancreas");
			foreach (GameObject obj in estados5  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}

			estados6 = GameObject.FindGameObjectsWithTag("cecon");
			foreach (GameObject obj in estados6  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			
			estados7 = GameObject.FindGameObjectsWithTag("colon");
			foreach (GameObject obj in estados7  ){
				obj.GetComponent<Renderer>().enabled = false;
				obj.GetComponent<Collider>().enabled = false;
			}
			search = 0;
			btnDigestivo = 1; 
		}
		
	}
	
	/// <summary>
	/// Awake runs before any OnGUI call, so mat5 is filled before the first click can apply it.
	/// </summary>
	void Awake () { Main (); }

	/// <summary>
	/// Runs once when the object wakes. It reads mat5 from the
	/// first pancreas found, which fails when no object has that tag.
	/// </summary>
	public void Main(){
	objeto5 = GameObject.FindWithTag("pancreas");
	// mat5 comes from the scene rather than the inspector: it is the material the first "pancreas"
	// object has when Awake runs.
	mat5 = objeto5.GetComponent<Renderer>().material;
		
	// estados1, estados6 and estados7 are not filled here. Every branch queries its arrays before
	// using them, except state 0, which reuses 6 and 7.
	estados = GameObject.FindGameObjectsWithTag("digestivo");
	estados2 = GameObject.FindGameObjectsWithTag("lingua");
	estados3 = GameObject.FindGameObjectsWithTag("figado");
	estados4 = GameObject.FindGameObjectsWithTag("baco");
	estados5 = GameObject.FindGameObjectsWithTag("pancreas");
	}
}
