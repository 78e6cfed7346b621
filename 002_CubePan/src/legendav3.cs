/*
 * Labels and selects a part. Only the hover caption depends on the static newxray being 1; press,
 * drag, release and exit run in every state. A press turns the part red unless isolarossos.isolar
 * is nonzero, and it sets CubePan.cv to "0" to block panning. A second press within
 * doubleclickTime of the last release makes this object the CubePan target. Unless the object is
 * tagged dente, that press also moves the alvo tag onto it and passes legendadetalhe to
 * isolarossos.moverdetalhes. Release puts back the colour saved in Awake, clears the caption and
 * allows panning again.
 */
using System;
using UnityEngine;

[Serializable]
public class legendav3 : MonoBehaviour
{
    public string textbr;

    public string textus;

    public string textsp;

    public string legendadetalhe = "vazio";

    [NonSerialized]
    public static object newxray;

    public object realmaterial;

    public int select;

    public object limpatag;

    public float doubleclickTime = 1;

    private float clickTime = -999;

    private bool doubleclicked = false;

    public void Update() {
        if (this.gameObject.tag == "osso") {
            this.select = 0;
        }
        if (this.gameObject.tag == "dente") {
            this.select = 0;
        }
    }

    public void OnMouseOver() {
        if (object.Equals(newxray, 1)) {
            if (isolarossos.isolar == 0) {
                this.GetComponent<Renderer>().material.color = Color.red;
            }
            if (idioma.cq == "br") {
                legendav2.legenda2 = this.textbr;
            }
            if (idioma.cq == "us") {
                legendav2.legenda2 = this.textus;
            }
            if (idioma.cq == "sp") {
                legendav2.legenda2 = this.textsp;
            }
        }
    }

    public void OnMouseDown() {
        if (isolarossos.isolar == 0) {
            // Prints the pan flag as it was before this press sets it to "0".
            print(CubePan.cv);
            this.GetComponent<Renderer>().material.color = Color.red;
        }
        CubePan.cv = "0";
        if ((Time.time < this.clickTime + this.doubleclickTime) && !this.doubleclicked) {
            this.select = 1;
        }
        if (this.select == 1) {
            CubePan.movimento = 1;
            CubePan.alvo = this.gameObject;
            if (this.gameObject.tag != "dente") {
                this.limpatag = GameObject.FindGameObjectsWithTag("alvo");
                // Every other part tagged alvo goes back to osso, so only this one carries the
                // tag.
                foreach (GameObject x in (GameObject[])this.limpatag) {
                    x.gameObject.tag = "osso";
                }
                isolarossos.moverdetalhes = this.legendadetalhe;
                this.gameObject.tag = "alvo";
            }
        }
        if ((this.select == 0) && (this.gameObject.tag != "dente")) {
            this.gameObject.tag = "osso";
        }
    }

    /// <summary>
    /// The caption is shown during a drag even when newxray is not 1, unlike on hover.
    /// </summary>
    public void OnMouseDrag() {
        if (isolarossos.isolar == 0) {
            this.GetComponent<Renderer>().material.color = Color.red;
        }
        if (idioma.cq == "br") {
            legendav2.legenda2 = this.textbr;
        }
        if (idioma.cq == "us") {
            legendav2.legenda2 = this.textus;
        }
        if (idioma.cq == "sp") {
            legendav2.legenda2 = this.textsp;
        }
    }

    public void OnMouseUp() {
        this.clickTime = Time.time;
        this.GetComponent<Renderer>().material.color = (Color)this.realmaterial;
        legendav2.legenda2 = "";
        CubePan.cv = "1";
    }

    public void OnMouseExit() {
        this.GetComponent<Renderer>().material.color = (Color)this.realmaterial;
        legendav2.legenda2 = "";
        // Leaving the part drops the double-click state.
        this.select = 0;
    }

    void Awake () { Main (); }

    public void Main() {
        // Captures the starting colour that release and exit put back.
        this.realmaterial = this.GetComponent<Renderer>().material.GetColor("_Color");
        this.doubleclickTime = 1;
    }
}
