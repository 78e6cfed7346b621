/*
 * Drives one on-screen IMGUI button that steps eight tag groups of scene objects through display
 * modes. It also handles two resets that other scripts can trigger. Awake calls Main to cache each
 * group's starting material. OnGUI then redraws the localized button each frame, and a click
 * either hides the groups, restores them with their cached materials and colliders, or swaps in
 * the xray material. The static search flag lets other scripts force a mode: 1 puts every group in
 * xray except searchV2.target, which gets its own material back, and 2 hides all groups.
 */
using UnityEngine;

[System.Serializable]
public class botaoGenitalUrinario : MonoBehaviour
{
    /// <summary>
    /// Current button state. Clicks move it from 3 to 2 to 0 to 1 and back to 3, and the search
    /// resets set it to 0 or 1. Because it starts at 3, the first click applies xray.
    /// </summary>
    int btnGenitalUrinario = 3;
    [System.NonSerialized]
    public static int search;
    /// <summary>
    /// Each estadosN array holds the objects found under one tag and is refilled by the tag
    /// searches in OnGUI. matN is the material that group is restored to, and objetoN is the object
    /// Main read it from. Tags by index: 1 testiculos, 2 rins, 3 dutoeferente, 4 penis, 5 bexiga, 6
    /// ureter, 7 vagina, 8 prostata.
    /// </summary>
    public GameObject[] estados;
    public Material mat;
    public GameObject objeto;
    public GameObject[] estados2;
    public Material mat2;
    public GameObject objeto2;
    public GameObject[] estados3;
    public Material mat3;
    public GameObject objeto3;
    public GameObject[] estados4;
    public Material mat4;
    public GameObject objeto4;
    public GameObject[] estados5;
    /// <summary>
    /// Main reads no material for bexiga or vagina, so mat5 and mat7 keep their serialized values.
    /// </summary>
    public Material mat5;
    public GameObject[] estados6;
    public Material mat6;
    public GameObject objeto6;
    public GameObject[] estados7;
    public Material mat7;
    public GameObject[] estados8;
    public Material mat8;
    public GameObject objeto8;
    /// <summary>
    /// Shared material given to every group shown as xray. Objects that get it also have their
    /// colliders turned off.
    /// </summary>
    public Material xray;

    /// <summary>
    /// Text shown after the state prefix on the button, picked from the per-language strings on
    /// each OnGUI call.
    /// </summary>
    public string rotulo;
    public string rotulobr = "Reprodutor";
    public string rotuloen = "Reproductive";
    public string rotulosp;
    public string rotulofr;
    public string rotulojp;
    public GUISkin myskin;

    public void OnGUI()
    {
        // Uses the skin held by botaoPele rather than this component's own myskin field.
        GUI.skin = botaoPele.myskin;

    // If idioma.cq matches none of the five codes, rotulo keeps its previous value. The sp, jp and
    // fr strings have no default here.
    if (idioma.cq=="br"){rotulo=rotulobr;}
        if (idioma.cq=="us"){rotulo=rotuloen;}
     if (idioma.cq=="sp"){rotulo=rotulosp;}
     if (idioma.cq=="jp"){rotulo=rotulojp;}
     if (idioma.cq=="fr"){rotulo=rotulofr;}

        // Buttons are drawn only while onScreenControl.showControls is 1. The search handling
        // further down runs whatever that value is.
        if (onScreenControl.showControls == 1)
        {
            // The states are tested in the order 0, 1, 3, 2 within one pass. A block that changes
            // btnGenitalUrinario lets a later block draw its button in the same pass, but IMGUI reports a
            // click to only one button, so one click moves the state only one step.
            if (btnGenitalUrinario == 0)
            {
                // Position and size are design pixels scaled by onScreenControl.dsx and dsy. With
                // dsx 2 and dsy 1.5 the button sits at x 20, y 688.5, and is 220 wide and 75 high.
                // All four state buttons share this rect, so only the prefix before rotulo shows
                // which state is active.
                if (GUI.Button(new Rect(10 * onScreenControl.dsx, 459 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), " : " + rotulo))
                {
                    // Searches all eight tags again because state 0 is also reached from the
                    // search==1 reset, not only from state 2. Only renderers are turned off here.
                    // FindGameObjectsWithTag returns active objects only, and a disabled Renderer
                    // leaves its object active, so later searches still find these groups.
                    estados = GameObject.FindGameObjectsWithTag("testiculos");
                    estados2 = GameObject.FindGameObjectsWithTag("rins");
                    estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
                    estados4 = GameObject.FindGameObjectsWithTag("penis");
                    estados5 = GameObject.FindGameObjectsWithTag("bexiga");
                    estados6 = GameObject.FindGameObjectsWithTag("ureter");
                    estados7 = GameObject.FindGameObjectsWithTag("vagina");
                    estados8 = GameObject.FindGameObjectsWithTag("prostata");

                    foreach (GameObject mObject in estados)
                        mObject.GetComponent<Renderer>().enabled = false;

                    foreach (GameObject mObject in estados2)
                        mObject.GetComponent<Renderer>().enabled = false;

                    foreach (GameObject mObject in estados3)
                        mObject.GetComponent<Renderer>().enabled = false;

                    foreach (GameObject mObject in estados4)
                        mObject.GetComponent<Renderer>().enabled = false;

                    foreach (GameObject mObject in estados5)
                        mObject.GetComponent<Renderer>().enabled = false;

                    foreach (GameObject mObject in estados6)
                        mObject.GetComponent<Renderer>().enabled = false;

                    foreach (GameObject mObject in estados7)
                        mObject.GetComponent<Renderer>().enabled = false;

                    foreach (GameObject mObject in estados8)
                        mObject.GetComponent<Renderer>().enabled = false;

                    // The next click restores the groups.
                    btnGenitalUrinario = 1;

                }
            }


            if (btnGenitalUrinario == 1)
            {
                if (GUI.Button(new Rect(10 * onScreenControl.dsx, 459 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "   " + rotulo))
                {
                    // Uses the arrays left by the previous search instead of searching again.
                    // Every object in a group gets the same material, the one Main read from an
                    // object with that tag. Colliders are turned back on so the organs can be hit
                    // again.
                    foreach (GameObject mObject in estados)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    foreach (GameObject mObject in estados2)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat2;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    foreach (GameObject mObject in estados3)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat3;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    foreach (GameObject mObject in estados4)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat4;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    foreach (GameObject mObject in estados5)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat5;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    foreach (GameObject mObject in estados6)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat6;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    foreach (GameObject mObject in estados7)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat7;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    foreach (GameObject mObject in estados8)
                    {
                        mObject.GetComponent<Renderer>().enabled = true;
                        mObject.GetComponent<Renderer>().material = mat8;
                        mObject.GetComponent<Collider>().enabled = true;
                    }

                    // State 3 comes next, so the following click starts the xray steps.
                    btnGenitalUrinario = 3;
                }
            }

            if (btnGenitalUrinario == 3)
            {
                // No braces follow this button call. The if/else below is its body, and the else
                // pairs with the inner if, so both branches run only on a click.
                if (GUI.Button(new Rect(10 * onScreenControl.dsx, 459 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), "::: " + rotulo))


                    if (botaoPele.btnPele == 2)
                    {
                        botaoPele.search = 1;
                        botaoMusculatura.search = 2;
                        botaoOssos.search = 1;
                        botaoRespiratorio.search = 1;
                        botaoNervoso.search = 1;
                        botaoCirculacao.search = 1;
                        botaoDigestivo.search = 1;
                        botaoLinfatico.search = 1;
                    }
                    else
                    {
                        // The first xray step covers only the penis, rins, testiculos and prostata
                        // groups. The other four are left as they are until the state 2 click.
                        estados4 = GameObject.FindGameObjectsWithTag("penis");

                        estados2 = GameObject.FindGameObjectsWithTag("rins");

                        estados = GameObject.FindGameObjectsWithTag("testiculos");

                        estados8 = GameObject.FindGameObjectsWithTag("prostata");

                        foreach (GameObject mObject in estados4)
                        {
                            mObject.GetComponent<Renderer>().material = xray;
                            mObject.GetComponent<Collider>().enabled = false;
                        }

                        foreach (GameObject mObject in estados2)
                        {
                            mObject.GetComponent<Renderer>().material = xray;
                            mObject.GetComponent<Collider>().enabled = false;
                        }

                        foreach (GameObject mObject in estados)
                        {
                            mObject.GetComponent<Renderer>().material = xray;
                            mObject.GetComponent<Collider>().enabled = false;
                        }

                        foreach (GameObject mObject in estados8)
                        {
                            mObject.GetComponent<Renderer>().material = xray;
                            mObject.GetComponent<Collider>().enabled = false;

                        }


                        btnGenitalUrinario = 2;
                    }
            }

            if (btnGenitalUrinario == 2)
            {
                if (GUI.Button(new Rect(10 * onScreenControl.dsx, 459 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy), ":: " + rotulo))
                {


                    // Only four tags are searched here. estados2 is reused from the state 3 click,
                    // which is the only path into state 2.
                    estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");

                    estados5 = GameObject.FindGameObjectsWithTag("bexiga");

                    estados6 = GameObject.FindGameObjectsWithTag("ureter");

                    estados7 = GameObject.FindGameObjectsWithTag("vagina");




                    foreach (GameObject mObject in estados7)
                    {
                        mObject.GetComponent<Renderer>().material = xray;
                        mObject.GetComponent<Collider>().enabled = false;

                    }

                    foreach (GameObject mObject in estados2)
                    {
                        mObject.GetComponent<Renderer>().material = xray;
                        mObject.GetComponent<Collider>().enabled = false;
                    }

                    foreach (GameObject mObject in estados3)
                    {
                        mObject.GetComponent<Renderer>().material = xray;
                        mObject.GetComponent<Collider>().enabled = false;
                    }

                    foreach (GameObject mObject in estados5)
                    {
                        mObject.GetComponent<Renderer>().material = xray;
                        mObject.GetComponent<Collider>().enabled = false;
                    }

                    foreach (GameObject mObject in estados6)
                    {
                        mObject.GetComponent<Renderer>().material = xray;
                        mObject.GetComponent<Collider>().enabled = false;


                    }

                    // After this step all eight groups show xray, and the next click hides them in
                    // state 0.
                    btnGenitalUrinario = 0;
                }
            }
        }




        // Runs outside the showControls check, so a request from another script is handled on the
        // next OnGUI call even while the buttons are hidden. Every group is set to xray first, so
        // that afterwards only the searched object stands out.
        if (search == 1)
        {
            estados = GameObject.FindGameObjectsWithTag("testiculos");
            estados2 = GameObject.FindGameObjectsWithTag("rins");
            estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
            estados4 = GameObject.FindGameObjectsWithTag("penis");
            estados5 = GameObject.FindGameObjectsWithTag("bexiga");
            estados6 = GameObject.FindGameObjectsWithTag("ureter");
            estados7 = GameObject.FindGameObjectsWithTag("vagina");
            estados8 = GameObject.FindGameObjectsWithTag("prostata");

            foreach (GameObject mObject in estados)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados2)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados3)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados4)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados5)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados6)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados7)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados8)
            {
                mObject.GetComponent<Renderer>().material = xray;
                mObject.GetComponent<Collider>().enabled = false;
            }


            // searchV2.realtag picks which cached material goes back on searchV2.target. For
            // example, with realtag rins the target gets mat2 while every other object stays xray.
            // The target's collider stays off, and a realtag outside these eight tags leaves it in
            // xray.
            if (searchV2.realtag == "testiculos") searchV2.target.GetComponent<Renderer>().material = mat;

            if (searchV2.realtag == "rins") searchV2.target.GetComponent<Renderer>().material = mat2;

            if (searchV2.realtag == "dutoeferente") searchV2.target.GetComponent<Renderer>().material = mat3;

            if (searchV2.realtag == "penis") searchV2.target.GetComponent<Renderer>().material = mat4;

            if (searchV2.realtag == "bexiga") searchV2.target.GetComponent<Renderer>().material = mat5;

            if (searchV2.realtag == "ureter") searchV2.target.GetComponent<Renderer>().material = mat6;

            if (searchV2.realtag == "vagina") searchV2.target.GetComponent<Renderer>().material = mat7;

            if (searchV2.realtag == "prostata") searchV2.target.GetComponent<Renderer>().material = mat8;

            // Clears the request so it runs once. State 0 makes the next click hide all groups.
            search = 0;
            btnGenitalUrinario = 0;
        }

        // Hides every group and turns its colliders off. State 1 makes the next click show the
        // groups again with their cached materials.
        if (search == 2)
        {
            estados = GameObject.FindGameObjectsWithTag("testiculos");
            estados2 = GameObject.FindGameObjectsWithTag("rins");
            estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
            estados4 = GameObject.FindGameObjectsWithTag("penis");
            estados5 = GameObject.FindGameObjectsWithTag("bexiga");
            estados6 = GameObject.FindGameObjectsWithTag("ureter");
            estados7 = GameObject.FindGameObjectsWithTag("vagina");
            estados8 = GameObject.FindGameObjectsWithTag("prostata");

            foreach (GameObject mObject in estados)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados2)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados3)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados4)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados5)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados6)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados7)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }

            foreach (GameObject mObject in estados8)
            {
                mObject.GetComponent<Renderer>().enabled = false;
                mObject.GetComponent<Collider>().enabled = false;
            }


            search = 0;
            btnGenitalUrinario = 1;
        }

    }

    /// <summary>
    /// Caches the materials in Awake, before any OnGUI call can put xray over them.
    /// </summary>
    void Awake () { Main (); }

    public virtual void Main()
    {
        // Reads the starting material of one object per tag. Each of these six tags needs at least
        // one active object when this runs, because FindWithTag otherwise returns null and the
        // following line throws.
        objeto = GameObject.FindWithTag("testiculos");
        mat = objeto.GetComponent<Renderer>().material;


        objeto2 = GameObject.FindWithTag("rins");
        mat2 = objeto2.GetComponent<Renderer>().material;

        objeto3 = GameObject.FindWithTag("dutoeferente");
        mat3 = objeto3.GetComponent<Renderer>().material;

        objeto4 = GameObject.FindWithTag("penis");
        mat4 = objeto4.GetComponent<Renderer>().material;

        objeto6 = GameObject.FindWithTag("ureter");
        mat6 = objeto6.GetComponent<Renderer>().material;

        objeto8 = GameObject.FindWithTag("prostata");
        mat8 = objeto8.GetComponent<Renderer>().material;
    }
}
