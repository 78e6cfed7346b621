/*
 * Turns the colliders of the cut objects on or off from a small top-right button whose label shows
 * the static corte state. The objects are tagged cortebr or corteus, chosen by the language in
 * idioma.cq.
 */
using UnityEngine;

public class botaoCorte : MonoBehaviour {

	public static int corte;
	public Texture rotate0;
	public Texture rotate1;
	public Texture rotate2;
	
	public GameObject[] cortes;
	
	public virtual void OnGUI () 
	{
		if (botaoCorte.corte == 0)
		{
			if (GUI.Button(new Rect(Screen.width - 495, 10, 30, 25), "0"))
			{
				botaoCorte.corte = 1;
				if (idioma.cq == "br")
				this.show("br");
				if (idioma.cq == "us")
				this.show("us");
			}
		}
		if (botaoCorte.corte == 1)
		{
			if (GUI.Button(new Rect(Screen.width - 495, 10, 30, 25), "1"))
			{
				botaoCorte.corte = 0;
				if (idioma.cq == "br")
				this.hide("br");
				if (idioma.cq == "us")
				this.hide("us");
			}
		}
		// The cuts stay active only while botaoPele.btnPele is 2; otherwise the last found cut
		// objects lose their colliders and corte falls back to 0.
		if (botaoPele.btnPele != 2 && botaoCorte.corte != 0)
		{
			foreach (GameObject obj in this.cortes)
			{
				obj.GetComponent<Collider>().enabled = false;
			}
			botaoCorte.corte = 0;
		}
	}
	
	/// <summary>
	/// For a language other than br or us, the tag lookup is skipped and the cortes array from the
	/// previous lookup is used.
	/// </summary>
	public virtual void hide (string idioma2)
	{
		if (idioma2 == "br")
		this.cortes = GameObject.FindGameObjectsWithTag("cortebr");
		if (idioma2 == "us")
		this.cortes = GameObject.FindGameObjectsWithTag("corteus");
		foreach (GameObject obj in this.cortes)
		{
			obj.GetComponent<Collider>().enabled = false;
		}
	}
	
	public virtual void show (string idioma2)
	{
		if (idioma2 == "br")
		this.cortes = GameObject.FindGameObjectsWithTag("cortebr");
		if (idioma2 == "us")
		this.cortes = GameObject.FindGameObjectsWithTag("corteus");
		foreach (GameObject obj in this.cortes)
		{
			obj.GetComponent<Collider>().enabled = true;
		}
	}
}
