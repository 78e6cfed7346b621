/*
 * Picks this renderer's main texture on every frame from idioma.cq, botaoPele.btnPele and
 * botaoCorte.corte. The checks run in order and later ones win. The br or us texture is used only
 * when btnPele is 3. A corte of 0 replaces that choice with texnormal, and sp, jp or fr override
 * everything before them.
 */
using System;
using UnityEngine;

[Serializable]
public class texturaCorte : MonoBehaviour
{
    public Texture texus;

    public Texture texbr;

    public Texture texfr;

    public Texture texjp;

    public Texture texsp;

    public Texture texnormal;

    public void Update() {
        if (botaoPele.btnPele == 3 && idioma.cq == "br") {
            GetComponent<Renderer>().material.mainTexture = texbr;
            print("ok br");
        }
        if (botaoPele.btnPele == 3 && idioma.cq == "us") {
            GetComponent<Renderer>().material.mainTexture = texus;
            print("ok us");
        }
        if (botaoCorte.corte == 0) {
            GetComponent<Renderer>().material.mainTexture = texnormal;
        }
        if (idioma.cq == "sp") {
            GetComponent<Renderer>().material.mainTexture = texsp;
        }
        if (idioma.cq == "jp") {
            GetComponent<Renderer>().material.mainTexture = texjp;
        }
        if (idioma.cq == "fr") {
            GetComponent<Renderer>().material.mainTexture = texfr;
        }
    }

    public void Main()
    {
    }
}
