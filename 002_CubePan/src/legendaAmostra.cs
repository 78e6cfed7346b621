/*
 * Shows sendtext as the caption in legendav2.legenda3 while the mouse hovers over, presses or
 * drags this object, and clears it on release or exit. A second press within doubleclickTime
 * seconds of the last release sets select to 1, which makes CubePan move toward this object.
 * Update resets select to 0 on every frame while the object is tagged osso or dente, so on such
 * objects each press after the double click falls back to a single click.
 */
using System;
using UnityEngine;

[Serializable]
public class legendaAmostra : MonoBehaviour
{
    public string sendtext = "amostra";

    public int select;

    public object limpatag;

    public float doubleclickTime = 1;

    /// <summary>
    /// Starting at -999 means the first press can never count as a double click.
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
        legendav2.legenda3 = this.sendtext;
    }

    public void OnMouseDown() {
        legendav2.legenda3 = this.sendtext;
        // Setting CubePan.cv to "0" blocks mouse panning while a part is pressed. OnMouseUp sets it
        // back to "1".
        CubePan.cv = "0";
        if ((Time.time < this.clickTime + this.doubleclickTime) && !this.doubleclicked) {
            this.select = 1;
        }
        if (this.select == 1) {
            CubePan.movimento = 1;
            CubePan.alvo = this.gameObject;
            print(this.gameObject.tag);
        }
        if (this.select == 0) {
            print(this.gameObject.tag);
        }
    }

    public void OnMouseDrag() {
        legendav2.legenda3 = this.sendtext;
    }

    public void OnMouseUp() {
        this.clickTime = Time.time;
        legendav2.legenda3 = "";
        CubePan.cv = "1";
    }

    public void OnMouseExit() {
        legendav2.legenda3 = "";
    }

    public void Main()
    {
    }
}
