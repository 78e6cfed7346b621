/*
 * Draws one button that moves the scene's lymphatic objects, found by the tags noduloslinfaticos,
 * vasoslinfaticos and gruposnodulos, through see-through, hidden and solid looks. Each OnGUI pass
 * picks the label for the language code in idioma.cq, handles the button, then applies and clears
 * any request left in the static search flag. Tag lookups refill estados, estados2 and estados3,
 * and the solid step reuses those arrays without a lookup of its own.
 */
using UnityEngine;


/// <summary>
/// Cycles the lymphatic system through solid, see-through and hidden states on one button;
/// btnLinfatico holds the state (2 see-through next, 0 hidden next, 1 solid next).
/// </summary>
[System.Serializable]
public class botaoLinfatico : MonoBehaviour
{
	/// <summary>
	/// Starts at 2, so the first press gives the see-through look; a value outside 0 to 2 would
	/// draw no button.
	/// </summary>
	private int btnLinfatico = 2;

	[System.NonSerialized]
	public static int search;

	/// <summary>
	/// Objects tagged noduloslinfaticos; estados2 and estados3 hold the vasoslinfaticos and
	/// gruposnodulos objects, and every lookup refills all three together.
	/// </summary>
	public GameObject[] estados;

	/// <summary>
	/// Solid material for estados, as mat2 is for estados2 and mat3 is for estados3.
	/// </summary>
	public Material mat;

	public GameObject[] estados2;

	public Material mat2;

	public GameObject[] estados3;

	public Material mat3;

	public Material xray;

	public string rotulo;

	public string rotulobr;

	public string rotuloen;

	public string rotulosp;

	public string rotulofr;

	public string rotulojp;

	public GUISkin myskin;

	public virtual void  OnGUI ()
	{
		GUI.skin = botaoPele.myskin;
		// The five checks are independent; if idioma.cq matches none, rotulo keeps what it held
		// before, such as its inspector value.
		if( idioma.cq == "br" )
		{
			rotulo = rotulobr;
		}
		if( idioma.cq == "us" )
		{
			rotulo = rotuloen;
		}
		if( idioma.cq == "sp" )
		{
			rotulo = rotulosp;
		}
		if( idioma.cq == "jp" )
		{
			rotulo = rotulojp;
		}
		if( idioma.cq == "fr" )
		{
			rotulo = rotulofr;
		}
		if( onScreenControl.showControls == 1 )
		{
			// The three state checks are not else-linked, so a press that changes btnLinfatico can
			// draw the next state's button in the same OnGUI pass.
			if( btnLinfatico == 0 )
			{
				// The rect scales with onScreenControl.dsx and dsy: with dsx 2 and dsy 1.5 it is x
				// 20, y 777, width 220, height 75.
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 518 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), " : " + rotulo ) )
				{
					estados = GameObject.FindGameObjectsWithTag( "noduloslinfaticos" );
					estados2 = GameObject.FindGameObjectsWithTag( "vasoslinfaticos" );
					estados3 = GameObject.FindGameObjectsWithTag( "gruposnodulos" );
					for( var x = 0;x < estados.Length;x++ )
					{
						// Only renderers go off here; nodes and groups already lost their
						// colliders in the see-through step or a search request.
						estados[x].GetComponent<Renderer>().enabled = false;
					}
					for( var y = 0;y < estados2.Length;y++ )
					{
						estados2[y].GetComponent<Renderer>().enabled = false;
					}
					for( var z = 0;z < estados3.Length;z++ )
					{
						estados3[z].GetComponent<Renderer>().enabled = false;
					}
					btnLinfatico = 1;
				}
			}
			if( btnLinfatico == 1 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 518 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), "   " + rotulo ) )
				{
					// Restores the objects held from the last lookup; colliders return only for
					// nodes and groups, since the vessels' colliders are never turned off.
					for( var x = 0;x < estados.Length;x++ )
					{
						estados[x].GetComponent<Renderer>().enabled = true;
						estados[x].GetComponent<Renderer>().material = mat;
						estados[x].GetComponent<Collider>().enabled = true;
					}
					for( var z = 0;z < estados3.Length;z++ )
					{
						estados3[z].GetComponent<Renderer>().enabled = true;
						estados3[z].GetComponent<Renderer>().material = mat3;
						estados3[z].GetComponent<Collider>().enabled = true;
					}
					for( var y = 0;y < estados2.Length;y++ )
					{
						estados2[y].GetComponent<Renderer>().enabled = true;
						estados2[y].GetComponent<Renderer>().material = mat2;
					}
					btnLinfatico = 2;
				}
			}
			if( btnLinfatico == 2 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 518 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), ":: " + rotulo ) )
				{
					// While botaoPele.btnPele is 2 this press leaves btnLinfatico at 2 and only
					// raises search flags elsewhere: 2 for botaoMusculatura and 1 for the seven
					// other scripts listed.
					if( botaoPele.btnPele == 2 )
					{
						botaoPele.search = 1;
						botaoMusculatura.search = 2;
						botaoOssos.search = 1;
						botaoGenitalUrinario.search = 1;
						botaoRespiratorio.search = 1;
						botaoNervoso.search = 1;
						botaoCirculacao.search = 1;
						botaoDigestivo.search = 1;
					}
					else
					{
						estados = GameObject.FindGameObjectsWithTag( "noduloslinfaticos" );
						estados2 = GameObject.FindGameObjectsWithTag( "vasoslinfaticos" );
						estados3 = GameObject.FindGameObjectsWithTag( "gruposnodulos" );
						for( var x = 0;x < estados.Length;x++ )
						{
							estados[x].GetComponent<Renderer>().material = xray;
							estados[x].GetComponent<Collider>().enabled = false;
						}
						for( var z = 0;z < estados3.Length;z++ )
						{
							estados3[z].GetComponent<Renderer>().material = xray;
							estados3[z].GetComponent<Collider>().enabled = false;
						}
						for( var y = 0;y < estados2.Length;y++ )
						{
							estados2[y].GetComponent<Renderer>().material = xray;
						}
						btnLinfatico = 0;
					}
				}
			}
		}
		// Runs even while controls are hidden: shows every lymphatic object as x-ray, then gives
		// searchV2.target the solid material for its realtag, and a realtag outside the three tags
		// leaves all as x-ray. Step 0 follows, so the next press hides them.
		if( botaoLinfatico.search == 1 )
		{
			estados = GameObject.FindGameObjectsWithTag( "noduloslinfaticos" );
			estados2 = GameObject.FindGameObjectsWithTag( "vasoslinfaticos" );
			estados3 = GameObject.FindGameObjectsWithTag( "gruposnodulos" );
			for( var x = 0;x < estados.Length;x++ )
			{
				estados[x].GetComponent<Renderer>().material = xray;
				estados[x].GetComponent<Collider>().enabled = false;
			}
			for( var z = 0;z < estados3.Length;z++ )
			{
				estados3[z].GetComponent<Renderer>().material = xray;
				estados3[z].GetComponent<Collider>().enabled = false;
			}
			for( var y = 0;y < estados2.Length;y++ )
			{
				estados2[y].GetComponent<Renderer>().material = xray;
			}
			if( searchV2.realtag == "noduloslinfaticos" )
			{
				searchV2.target.GetComponent<Renderer>().material = mat;
			}
			if( searchV2.realtag == "vasoslinfaticos" )
			{
				searchV2.target.GetComponent<Renderer>().material = mat2;
			}
			if( searchV2.realtag == "gruposnodulos" )
			{
				searchV2.target.GetComponent<Renderer>().material = mat3;
			}
			botaoLinfatico.search = 0;
			btnLinfatico = 0;
		}
		// Hides all lymphatic objects; step 1 lets the next press restore them from the arrays
		// just filled.
		if( botaoLinfatico.search == 2 )
		{
			estados = GameObject.FindGameObjectsWithTag( "noduloslinfaticos" );
			estados2 = GameObject.FindGameObjectsWithTag( "vasoslinfaticos" );
			estados3 = GameObject.FindGameObjectsWithTag( "gruposnodulos" );
			for( var x = 0;x < estados.Length;x++ )
			{
				estados[x].GetComponent<Renderer>().enabled = false;
				estados[x].GetComponent<Collider>().enabled = false;
			}
			for( var z = 0;z < estados3.Length;z++ )
			{
				estados3[z].GetComponent<Renderer>().enabled = false;
				estados3[z].GetComponent<Collider>().enabled = false;
			}
			for( var y = 0;y < estados2.Length;y++ )
			{
				estados2[y].GetComponent<Renderer>().enabled = false;
			}
			botaoLinfatico.search = 0;
			btnLinfatico = 1;
		}
	}
}
