/*
 * Shows a pair of buttons that hide and then restore every object tagged "select". The static
 * excluir flag, set from outside, shows the hide button, and hiding raises incluir to show the
 * restore button.
 */
using UnityEngine;

public class botaoExcluir : MonoBehaviour {

	public string exclu;
	public string excluirbr;
	public string excluirus;
	public string excluirfr;
	public string excluirsp;
	public string excluirjp;

	public string inclu;
	public string incluirbr;
	public string incluirus;
	public string incluirsp;
	public string incluirfr;
	public string incluirjp;


	private int btn;
	 /// <summary>
	 /// Any value of 1 or more shows the hide button. Both flags are cleared once their button is
	 /// clicked.
	 /// </summary>
	 public static int excluir;
	public static int incluir; 
	public GameObject[] estados;

	public void LateUpdate () {
				// Re-queried every frame and logged with print.
				estados = GameObject.FindGameObjectsWithTag ("select");
				print (estados);
	
	}
	public void OnGUI(){
		GUI.skin = botaoPele.myskin; 
		if (idioma.cq == "br") {
			 exclu = excluirbr;
			 inclu = incluirbr;
		}
		if (idioma.cq == "us") {
			 exclu = excluirus;
			 inclu = incluirus;
		}
		if (idioma.cq == "sp") {
			 exclu = excluirsp;
			 inclu = incluirsp;
		}
		if (idioma.cq == "fr") {
			 exclu = excluirfr;
			 inclu = incluirfr;
		}
		if (idioma.cq == "jp") {
			 exclu = excluirjp;
			 inclu = incluirjp;
		}

		if (excluir >= 1) {
			// With Screen.width 800 and dsm 1, the hide button sits at x 350 and y Screen.height
			// minus 80, and measures 140 by 25; the restore button sits 30 units lower.
			if (GUI.Button (new Rect (Screen.width / 2 - 50 * onScreenControl.dsm, Screen.height - 80 * onScreenControl.dsm, 140 * onScreenControl.dsm, 25 * onScreenControl.dsm), exclu)) {
								estados = GameObject.FindGameObjectsWithTag ("select");
								foreach (GameObject obj in estados) {
										// Only renderers and colliders are turned off. The objects
										// stay active, which FindGameObjectsWithTag needs in order
										// to find them again.
										obj.GetComponent<Renderer> ().enabled = false;
										obj.GetComponent<Collider> ().enabled = false;	
								}
								incluir = 1;
								excluir = 0;

						}
		}
			if (incluir == 1) {
				if (GUI.Button (new Rect (Screen.width / 2 - 50 * onScreenControl.dsm, Screen.height - 50 * onScreenControl.dsm, 140 * onScreenControl.dsm, 25 * onScreenControl.dsm), inclu)) {
					estados = GameObject.FindGameObjectsWithTag ("select");
					foreach (GameObject obj in estados) {
						obj.GetComponent<Renderer> ().enabled = true;
						obj.GetComponent<Collider> ().enabled = true;
						
							// putrealtag2 is called on the first legendav4 found on the object or
							// its children.
							obj.GetComponentInChildren<legendav4>().putrealtag2();
						}

					incluir = 0;
					excluir = 0;
						
						
				}
			}
		
	}

	public void Main () {
	
	}
}
