/*
 * Keeps a GUIText following the mouse pointer. The text set in Awake is replaced by a fixed string
 * on the first Update.
 */
using System;
using UnityEngine;

[Serializable]
public class legendaMouse : MonoBehaviour
{
    public void Update() {
        this.GetComponent<GUIText>().text = "nada2";
        this.GetComponent<GUIText>().pixelOffset = Input.mousePosition;
    }

    void Awake () { Main (); }

    public void Main() {
        this.GetComponent<GUIText>().text = "legenda";
    }
}
