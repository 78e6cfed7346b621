/*
 * Shows one texture at a time from a text-asset table and plays the matching audio clip each time
 * the Next or previous button moves the index. Start turns the two column numbers into titles,
 * then AllSearchOperations fills the texture and clip arrays by searchOperation, and OnGUI steps
 * currentIndex through them. The texture array sets the bounds, and the clip array is read by the
 * same index. An AudioSource must sit on the same GameObject, because every step fetches it with
 * GetComponent and plays the new clip.
 */
using UnityEngine;
using System;
public class EzTextureAndSoundSlideShow : MonoBehaviour 
{
	public TextAsset ddatabase;

	public int columnTextures;
	public string columnTitleOne;
	public Texture2D[] arrayOfTextures;

	public int columnAudioClips;
	public string columnTitleTwo;
	public AudioClip[] arrayOfAudioClips;

	[System.Serializable]
	public enum OperationType
	{
		All, Equals, Contains, Greater, GreaterThanOrEqual, LessThan, LessThanOrEqual, Between
	};
	public OperationType searchOperation;
	
	private int currentIndex;
	public int lowerIntPriKey;
	public int upperIntPriKey;
	public string stringPattern;
	public int intKeyInTable;
	
	private Rect textureRect;
	private Rect nextButtonRect;
	private Rect textureNumberRect;
	private Rect textureNameRect;
	private Rect AudioClipNameRect;
	private Rect previousButtonRect;
	void Start()
	{
		arrayOfTextures = null;
		arrayOfAudioClips = null;

		columnTitleOne = UniDDatabaseCs.GetColumnName (ddatabase, columnTextures);
		columnTitleTwo = UniDDatabaseCs.GetColumnName (ddatabase, columnAudioClips);
		
		textureRect = new Rect ( 150, 0, Screen.width, Screen.height);
		textureNumberRect = new Rect (700, 70, 200, 100);
		textureNameRect = new Rect (700, 100, 200, 100);
		AudioClipNameRect = new Rect (700, 130, 200, 100);
		previousButtonRect= new Rect (10, 10, 100, 50);
		nextButtonRect= new Rect (700, 10, 100, 50);

		currentIndex = 0;
		AllSearchOperations ();
	}
	
	void OnGUI()
	{
		// Every row reads both arrays, so nothing is drawn while either column is missing.
		if(arrayOfTextures!=null && arrayOfAudioClips!=null)
		{
			if(GUI.Button(nextButtonRect, "Next")){
				currentIndex ++;
				// The audio index is bounded by the texture array's length; the audio array lists
				// the same rows.
				if(currentIndex < arrayOfTextures.Length)
				{
					// The clip is swapped and played only on a click, not on every GUI pass, so
					// the sound starts once per step.
					GetComponent<AudioSource>().clip = arrayOfAudioClips[currentIndex];
					GetComponent<AudioSource>().Play();
				}
			}
			else if(GUI.Button(previousButtonRect, "previous")){
				currentIndex --;
				// At index 0, previous gives -1, so no clip plays and the bounds step below
				// returns the index to 0.
				if(currentIndex >= 0)
				{
					GetComponent<AudioSource>().clip = arrayOfAudioClips[currentIndex];
					GetComponent<AudioSource>().Play();
				}
			}
			
			if(currentIndex >= 0 && currentIndex < arrayOfTextures.Length)
			{
				// GUI.Label draws the texture itself into a screen-sized rect that starts 150
				// pixels from the left.
				GUI.Label(textureRect, arrayOfTextures[currentIndex]);
				GUI.Label(textureNumberRect, currentIndex.ToString()+ "/"+(arrayOfTextures.Length - 1).ToString()); 
				string textureName = arrayOfTextures[currentIndex].name;
				GUI.Label(textureNameRect, "Texture Name="+textureName); 
				// The audio array is indexed by the texture index, as it lists the same rows.
				string AudioName = arrayOfAudioClips[currentIndex].name;
				GUI.Label(AudioClipNameRect, "AudioClip Name="+AudioName); 
			}else if(currentIndex >= (arrayOfTextures.Length - 1)){
				currentIndex = arrayOfTextures.Length - 1;
			}
			else{
				currentIndex = 0;
			}
		}
	}
	void AllSearchOperations()
	{
		// Between takes the key range, while Equals, Greater, GreaterThanOrEqual, LessThan and
		// LessThanOrEqual take intKeyInTable.
		if(searchOperation.ToString() == "All")
		{
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumn (this.ddatabase, columnTitleOne);
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumn (this.ddatabase, columnTitleTwo);		
		}
		else if(searchOperation.ToString() == "Contains")
		{
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, stringPattern);
			// The clips are read from the rows whose texture matched, so both arrays pair up.
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByDdKey(this.ddatabase, columnTitleTwo, UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, stringPattern));
		}
		else if(searchOperation.ToString() == "Between")
		{
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, lowerIntPriKey, upperIntPriKey);	
		}
		else
		{
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, intKeyInTable);
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, intKeyInTable);
		}
		
	}
}
