/*
 * Handles hovering over and clicking a part, but only while the static legendaosso equals 1. In
 * that state the part turns red unless isolarossos.isolar is nonzero, and legendav2.legenda2 shows
 * the text for the language in idioma.cq. A second press within doubleclickTime of the last
 * release makes the part the CubePan target. Unless the part is tagged dente, it also moves the
 * alvo tag onto this part and passes legendadetalhe to isolarossos.moverdetalhes. Release and exit
 * restore the colour saved in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class legendaOssos : MonoBehaviour
{
    public string textbr;

    public string textus;

    public string textsp;

    public string legendadetalhe = "vazio";

    [NonSerialized]
    public static object legendaosso;

    public object realmaterial;

    public int select;

    public object limpatag;

    public float doubleclickTime = 1;

    /// <summary>
    /// Starting at -999 means the first press is always a single click.
    /// </summary>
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
        // A language other than br, us or sp leaves the caption unchanged.
        if (object.Equals(legendaosso, 1)) {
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
        if (object.Equals(legendaosso, 1)) {
            if (isolarossos.isolar == 0) {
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
                    // Only one part keeps the alvo tag at a time: every earlier alvo goes back to
                    // osso before this part is retagged.
                    this.limpatag = GameObject.FindGameObjectsWithTag("alvo");
                    foreach (GameObject x in (GameObject[])this.limpatag) {
                        x.gameObject.tag = "osso";
                    }
                    isolarossos.moverdetalhes = this.legendadetalhe;
                    this.gameObject.tag = "alvo";
                }
            }
            // A single click on a part not tagged dente resets it to osso, so an alvo part loses
            // that tag.
            if ((this.select == 0) && (this.gameObject.tag != "dente")) {
                this.gameObject.tag = "osso";
            }
        }
    }

    public void OnMouseDrag() {
        if (object.Equals(legendaosso, 1)) {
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

    public void OnMouseUp() {
        if (object.Equals(legendaosso, 1)) {
            this.clickTime = Time.time;
            // Unboxes the colour saved in Awake, so realmaterial must still hold a Color at this
            // point.
            this.GetComponent<Renderer>().material.color = (Color)this.realmaterial;
            legendav2.legenda2 = "";
            CubePan.cv = "1";
        }
    }

    public void OnMouseExit() {
        if (object.Equals(legendaosso, 1)) {
            this.GetComponent<Renderer>().material.color = (Color)this.realmaterial;
            legendav2.legenda2 = "";
            // Leaving the part drops the double-click state.
            this.select = 0;
        }
    }

    void Awake () { Main (); }

    public void Main() {
        // Saves the original colour before any hover turns the material red.
        this.realmaterial = this.GetComponent<Renderer>().material.GetColor("_Color");
        this.doubleclickTime = 1;
    }
}
