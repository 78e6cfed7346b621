/*
 * Sets this renderer's main texture on every frame to the one matching idioma.cq: br, us, sp, jp
 * or fr. Any other value leaves the current texture unchanged, and only one check can match a
 * given value.
 */
using System;
using UnityEngine;

[Serializable]
public class texturaIdioma : MonoBehaviour
{
    public Texture texus;

    public Texture texbr;

    public Texture texfr;

    public Texture texjp;

    public Texture texsp;

    public void Update() {
        if (idioma.cq == "br") {
            GetComponent<Renderer>().material.mainTexture = texbr;
        }
        if (idioma.cq == "us") {
            GetComponent<Renderer>().material.mainTexture = texus;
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
