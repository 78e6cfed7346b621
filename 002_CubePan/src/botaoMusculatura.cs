/*
 * Walks the muscles, found by the tags musculo1, musculo2 and musculo3, through six button presses
 * that turn each layer x-ray with colliders off and then hide it, in that tag order. The seventh
 * press starts the Muscles coroutine, which restores all three layers over several frames while a
 * wait notice shows, and returns the button to its first step. OnGUI also applies and clears
 * requests left in search, and since btnMuscles, search and aguarde are static, every instance
 * shares them.
 */
using UnityEngine;

using System.Collections;

[System.Serializable]
public class botaoMusculatura : MonoBehaviour
{
	[System.NonSerialized]
	public static int search;

	/// <summary>
	/// Counts down from 7 to 1 with each press; the label's colon prefix shrinks with it, from six
	/// marks to none.
	/// </summary>
	[System.NonSerialized]
	public static int btnMuscles = 7;

	/// <summary>
	/// 1 while Muscles runs; OnGUI draws the wait notice whenever it is 1.
	/// </summary>
	[System.NonSerialized]
	public static int aguarde = 0;

	public GameObject[] estados;

	public Material mat;

	public Material mat2;

	public GameObject[] estados2;

	public GameObject[] estados3;

	public Material xray;

	public string rotulo;

	public string rotulobr;

	public string rotuloen;

	public string rotulosp;

	public string rotulofr;

	public string rotulojp;

	public GUISkin myskin;

	public botaoMusculatura()
	{
		mat2 = mat;
		// Defaults for a newly added component; serialized inspector values replace them when the
		// object loads.
		rotulobr = "Muscular";
		rotuloen = "Muscle";
	}

	public virtual void  OnGUI ()
	{
		GUI.skin = botaoPele.myskin;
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
		if( aguarde == 1 )
		{
			// Placed just right of and above the screen centre at a fixed 150 by 22: on a 1280 by
			// 720 screen it starts at x 650, y 355.
			GUI.TextArea( new Rect( Screen.width * 0.5f + 10, Screen.height * 0.5f - 5, 150, 22 ), "Aguarde | Wait" );
		}
		if( onScreenControl.showControls == 1 )
		{
			if( btnMuscles == 7 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 102 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), ":::::: " + rotulo ) )
				{
					// While botaoPele.btnPele is 2 this press only sets botaoPele.search to 1, and
					// the step stays at 7.
					if( botaoPele.btnPele == 2 )
					{
						botaoPele.search = 1;
					}
					else
					{
						estados = GameObject.FindGameObjectsWithTag( "musculo1" );
						estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
						estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
						// All three tags are looked up, but each step changes only its own layer,
						// here musculo1.
						for( var x = 0;x < estados.Length;x++ )
						{
							estados[x].GetComponent<Renderer>().material = xray;
							estados[x].GetComponent<Collider>().enabled = false;
						}
						btnMuscles = 6;
					}
				}
			}
			if( btnMuscles == 6 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 102 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), "::::: " + rotulo ) )
				{
					estados = GameObject.FindGameObjectsWithTag( "musculo1" );
					estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
					estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
					for( var x = 0;x < estados.Length;x++ )
					{
						estados[x].GetComponent<Renderer>().enabled = false;
						// Set inside the loop, so with no musculo1 objects the step stays at 6.
						btnMuscles = 5;
					}
				}
			}
			if( btnMuscles == 5 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 102 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), ":::: " + rotulo ) )
				{
					estados = GameObject.FindGameObjectsWithTag( "musculo1" );
					estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
					estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
					for( var x = 0;x < estados2.Length;x++ )
					{
						estados2[x].GetComponent<Renderer>().material = xray;
						estados2[x].GetComponent<Collider>().enabled = false;
					}
					btnMuscles = 4;
				}
			}
			if( btnMuscles == 4 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 102 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), "::: " + rotulo ) )
				{
					estados = GameObject.FindGameObjectsWithTag( "musculo1" );
					estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
					estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
					for( var x = 0;x < estados2.Length;x++ )
					{
						estados2[x].GetComponent<Renderer>().enabled = false;
					}
					btnMuscles = 3;
				}
			}
			if( btnMuscles == 3 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 102 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), ":: " + rotulo ) )
				{
					estados = GameObject.FindGameObjectsWithTag( "musculo1" );
					estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
					estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
					for( var x = 0;x < estados3.Length;x++ )
					{
						estados3[x].GetComponent<Renderer>().material = xray;
						estados3[x].GetComponent<Collider>().enabled = false;
					}
					btnMuscles = 2;
				}
			}
			if( btnMuscles == 2 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 102 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), " : " + rotulo ) )
				{
					estados = GameObject.FindGameObjectsWithTag( "musculo1" );
					estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
					estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
					for( var x = 0;x < estados3.Length;x++ )
					{
						estados3[x].GetComponent<Renderer>().enabled = false;
					}
					btnMuscles = 1;
				}
			}
			if( btnMuscles == 1 )
			{
				if( GUI.Button( new Rect( 10 * onScreenControl.dsx, 102 * onScreenControl.dsy, 110 * onScreenControl.dsx, 50 * onScreenControl.dsy ), "   " + rotulo ) )
				{
					// Unlike step 7, this press goes on to the restore even when btnPele is 2.
					if( botaoPele.btnPele == 2 )
					{
						botaoPele.search = 1;
					}
					// btnMuscles stays 1 until the coroutine reaches musculo1, three frames later,
					// so this button stays drawn meanwhile.
					StartCoroutine( Muscles() );
				}
			}
		}
		// Shows all layers as x-ray with colliders off, then gives searchV2.target mat if its
		// realtag is a muscle tag. Step 2 follows: the next press hides musculo3 and the one after
		// restores everything.
		if( botaoMusculatura.search == 1 )
		{
			estados = GameObject.FindGameObjectsWithTag( "musculo1" );
			estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
			estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
			for( var x = 0;x < estados.Length;x++ )
			{
				estados[x].GetComponent<Renderer>().material = xray;
				estados[x].GetComponent<Collider>().enabled = false;
			}
			for( var x = 0;x < estados2.Length;x++ )
			{
				estados2[x].GetComponent<Renderer>().material = xray;
				estados2[x].GetComponent<Collider>().enabled = false;
			}
			for( var x = 0;x < estados3.Length;x++ )
			{
				estados3[x].GetComponent<Renderer>().material = xray;
				estados3[x].GetComponent<Collider>().enabled = false;
			}
			if( searchV2.realtag == "musculo1" || searchV2.realtag == "musculo2" || searchV2.realtag == "musculo3" )
			{
				searchV2.target.GetComponent<Renderer>().material = mat;
			}
			botaoMusculatura.search = 0;
			btnMuscles = 2;
		}
		// Hides all layers and their colliders; step 1 means the next press runs the full restore.
		if( botaoMusculatura.search == 2 )
		{
			estados = GameObject.FindGameObjectsWithTag( "musculo1" );
			estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
			estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
			for( var x = 0;x < estados.Length;x++ )
			{
				estados[x].GetComponent<Renderer>().enabled = false;
				estados[x].GetComponent<Collider>().enabled = false;
			}
			for( var x = 0;x < estados2.Length;x++ )
			{
				estados2[x].GetComponent<Renderer>().enabled = false;
				estados2[x].GetComponent<Collider>().enabled = false;
			}
			for( var x = 0;x < estados3.Length;x++ )
			{
				estados3[x].GetComponent<Renderer>().enabled = false;
				estados3[x].GetComponent<Collider>().enabled = false;
			}
			botaoMusculatura.search = 0;
			btnMuscles = 1;
		}
	}

	/// <summary>
	/// The part before the first yield runs inside StartCoroutine, raising aguarde at once; each
	/// later frame restores one layer with mat and colliders on, in the order musculo3, musculo2,
	/// musculo1.
	/// </summary>
	public virtual IEnumerator Muscles ()
	{
		estados = GameObject.FindGameObjectsWithTag( "musculo1" );
		estados2 = GameObject.FindGameObjectsWithTag( "musculo2" );
		estados3 = GameObject.FindGameObjectsWithTag( "musculo3" );
		aguarde = 1;
		yield return null;
		for( var x = 0;x < estados3.Length;x++ )
		{
			estados3[x].GetComponent<Renderer>().enabled = true;
			estados3[x].GetComponent<Renderer>().material = mat;
			estados3[x].GetComponent<Collider>().enabled = true;
		}
		yield return null;
		for( var x = 0;x < estados2.Length;x++ )
		{
			estados2[x].GetComponent<Renderer>().enabled = true;
			estados2[x].GetComponent<Renderer>().material = mat;
			estados2[x].GetComponent<Collider>().enabled = true;
		}
		yield return null;
		for( var x = 0;x < estados.Length;x++ )
		{
			estados[x].GetComponent<Renderer>().enabled = true;
			estados[x].GetComponent<Renderer>().material = mat;
			estados[x].GetComponent<Collider>().enabled = true;
			// Also set inside the loop, so with no musculo1 objects btnMuscles stays at 1.
			btnMuscles = 7;
		}
		yield return null;
		// Cleared one frame after the last layer, ending the wait notice.
		aguarde = 0;
	}
}
