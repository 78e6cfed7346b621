/*
 * Shows a help overlay behind a "?" button in the top right corner, with a language-specific
 * texture and a row of link buttons under it. The static helpcreditos flag holds the state: 0
 * shows only the "?" button, and 1 draws the overlay. While the overlay is open, the "?" or back
 * button sets the flag to 0 again.
 */
using UnityEngine;

[System.Serializable]
public class botaoHelpCreditos : MonoBehaviour
{
    public GUISkin myskin;
    [System.NonSerialized]
    public static int helpcreditos;
    public Texture helpsp;
    public Texture helpfr;
    public Texture helpjp;
    public Texture helpus;
    public Texture helpbr;
    public Texture help;
    public string voltar;
    public string erro;
    public string site;

    public void OnGUI()
    {
        GUI.skin = botaoPele.myskin;
    // Only br gets Portuguese button text. The us, fr, jp and sp codes all use the English strings
    // but keep their own help texture.
    if (idioma.cq=="br"){help=helpbr; voltar="voltar"; erro="comunique um erro"; site="website";}
        if (idioma.cq=="us"){help=helpus; voltar="back"; erro="Report an error/bug"; site="website";}
    if (idioma.cq=="fr"){help=helpfr; voltar="back"; erro="Report an error/bug"; site="website";}
    if (idioma.cq=="jp"){help=helpjp; voltar="back"; erro="Report an error/bug"; site="website";}
    if (idioma.cq=="sp"){help=helpsp; voltar="back"; erro="Report an error/bug"; site="website";}
        

	// The && skips drawing this button while the overlay is open, because the same rect is drawn
	// again below as the closing button. The click that opens the overlay is used up by this
	// button, so the button drawn right after it in the same pass does not close it.
	if(helpcreditos==0 && GUI.Button(new Rect(Screen.width-80*onScreenControl.dsm,10,35*onScreenControl.dsm,35*onScreenControl.dsm),"?")) helpcreditos=1;

		if(helpcreditos ==1)
		{
			// The 700 by 550 box runs from height/2 - 300*dsy to height/2 + 250*dsy, so the link
			// row drawn at + 250*dsy starts right below it. The value 1.3 is the image aspect
			// passed for fitting the texture.
			GUI.DrawTexture(new Rect(Screen.width/2-350*onScreenControl.dsx,Screen.height/2-300*onScreenControl.dsy,700*onScreenControl.dsx,550*onScreenControl.dsy),help,ScaleMode.ScaleToFit,true, 1.3f);

		if(GUI.Button(new Rect(Screen.width-80*onScreenControl.dsm,10,35*onScreenControl.dsm,35*onScreenControl.dsm),"?")) helpcreditos=0;


            // The four link buttons span from width/2 - 270*dsx to width/2 + 270*dsx. Each link
            // opens the br address only for br and the international one for any other code.
            if (GUI.Button(new Rect(Screen.width / 2 - 270 * onScreenControl.dsx, Screen.height / 2 + 250 * onScreenControl.dsy, 101 * onScreenControl.dsx, 25 * onScreenControl.dsy), "tutorial"))
            {
                if (idioma.cq != "br") Application.OpenURL("http://anatomyapps.example/international/tutorial-veterinary-anatomy-app-for-mobile-version/");
                if (idioma.cq == "br") Application.OpenURL("http://anatomyapps.example/br/tutorial-aplicativos-de-anatomia-versao-mobile/");
            }



            if (GUI.Button(new Rect(Screen.width / 2 - 141 * onScreenControl.dsx, Screen.height / 2 + 250 * onScreenControl.dsy, 100 * onScreenControl.dsx, 25 * onScreenControl.dsy), site))
            {
                if (idioma.cq != "br") Application.OpenURL("http://www.anatomyapps.example");
                if (idioma.cq == "br") Application.OpenURL("http://www.anatomyapps-br.example/");
            }


            if (GUI.Button(new Rect(Screen.width / 2 - 5 * onScreenControl.dsx, Screen.height / 2 + 250 * onScreenControl.dsy, 100 * onScreenControl.dsx, 25 * onScreenControl.dsy), voltar))
                helpcreditos = 0;


            if (GUI.Button(new Rect(Screen.width / 2 + 130 * onScreenControl.dsx, Screen.height / 2 + 250 * onScreenControl.dsy, 140 * onScreenControl.dsx, 25 * onScreenControl.dsy), erro))
            {
                if (idioma.cq != "br") Application.OpenURL("http://anatomyapps.example/international/report-error/");
                if (idioma.cq == "br") Application.OpenURL("http://anatomyapps.example/br/reportar-um-erro/");
            }
		}
	}

	public virtual void Main()
	{
		}

	}
