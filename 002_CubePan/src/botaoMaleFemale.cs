/*
 * Swaps which body model stands at the origin: the button toggles the static macho flag and raises
 * search, and the search branch then moves the chosen model to (0, 0, 0) and parks the other at
 * (0, -2000, 1000). Main, run from Awake, finds both models by tag and parks the female, so the
 * male shows at start, matching macho's initial 1.
 */
using UnityEngine;


[System.Serializable]
public class botaoMaleFemale : MonoBehaviour
{
	[System.NonSerialized]
	public static int macho = 1;

	[System.NonSerialized]
	public static int search;

	public Texture texmale;

	public Texture texfemale;

	public GameObject male;

	public GameObject female;

	public virtual void  OnGUI ()
	{
		if( onScreenControl.showControls == 1 )
		{
			if( macho == 0 )
			{
				if( GUI.Button( new Rect( Screen.width - 260 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm ), texmale ) )
				{
					macho = 1;
					search = 1;
				}
			}
			if( macho == 1 )
			{
				if( GUI.Button( new Rect( Screen.width - 260 * onScreenControl.dsm, 10, 40 * onScreenControl.dsm, 35 * onScreenControl.dsm ), texfemale ) )
				{
					macho = 0;
					search = 1;
				}
			}
		}
		// Runs regardless of showControls, so the swap applies whenever search is 1.
		if( search == 1 )
		{
			if( macho == 1 )
			{
				male.transform.position = new Vector3( 0, 0, 0 );
				female.transform.position = new Vector3( 0, -2000, 1000 );
			}
			if( macho == 0 )
			{
				male.transform.position = new Vector3( 0, -2000, 1000 );
				female.transform.position = new Vector3( 0, 0, 0 );
			}
			search = 0;
		}
	}

	void Awake () { Main (); }

	/// <summary>
	/// Runs once when the object wakes: finds both models and moves the female away.
	/// </summary>
	public virtual void  Main ()
	{
		male = GameObject.FindWithTag( "male" );
		female = GameObject.FindWithTag( "female" );
		female.transform.position = new Vector3( 0, -2000, 1000 );
	}
}
