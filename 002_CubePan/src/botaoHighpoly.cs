/*
 * Sets the static hpoly flag through a three-state button placed at a fixed pixel spot near the
 * top right. A click in state 3 sets hpoly to 0 and moves to state 1. The next click sets it to 1
 * and moves to state 2, and the one after moves back to state 3, where hpoly follows the frame
 * rate.
 */
using UnityEngine;

[System.Serializable]
public class botaoHighpoly : MonoBehaviour
{
    [System.NonSerialized]
    public static int hpoly;
    public int botao = 3;
    public string rotulo;
    public string rotulobr;
    public string rotuloen;
    public string rotulosp;



    public GUISkin myskin;


	public void OnGUI()
	{
        GUI.skin = myskin;


        if (idioma.cq == "br") rotulo = rotulobr;
        if (idioma.cq == "us") rotulo = rotuloen;
        if (idioma.cq == "sp") rotulo = rotulosp;


        if (botao == 1)
            if (GUI.Button(new Rect(Screen.width - 385, 10f, 28, 25), "q" + rotulo))
            {
                hpoly = 1;
                botao = 2;
            }

        if (botao == 2)
            if (GUI.Button(new Rect(Screen.width - 385, 10f, 28, 25), "Q" + rotulo))
            {
                hpoly = 1;
                botao = 3;
            }

        if (botao == 3)
        {
            // Frame rates from 10 to 20 leave hpoly unchanged, so it only flips after the rate
            // clearly crosses one bound.
            if (framerate.framerate2 < 10) hpoly = 0;

            if (framerate.framerate2 > 20) hpoly = 1;

            if (GUI.Button(new Rect(Screen.width - 385, 10f, 28, 25), "A" + rotulo))
            {
                botao = 1;
                hpoly = 0;
            }

        }

	}

	public virtual void Main()
	{
		}

}
