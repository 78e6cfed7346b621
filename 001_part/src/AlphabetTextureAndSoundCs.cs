/*
 * Shows pictures and plays sounds fetched from addresses stored in a text-asset table, one pair at
 * a time, stepped with Next and previous buttons. Start resolves the two column names, gathers the
 * address lists with the chosen search, loads textures and clips through UniDDatabaseCs and fixes
 * the GUI rectangles. OnGUI moves currentIndex, plays the clip at the new index on this object's
 * AudioSource, then draws the texture and its labels.
 */
using UnityEngine;

public class AlphabetTextureAndSoundCs : MonoBehaviour {
		
	private GameObject currentPrefab;
	
	public TextAsset ddatabase;
			
	// AudioClips column name
	public int columnNumberAudioClips;
	public string columnWwwAudio;	
	
	
	//Audio AudioClips address in the database in current column
	public string[] arrayOfUrlAudioClips;
	
	// Textures column name
	public int columnNumberTexture;
	public string columnWwwTexture;

	
	
	//Texture'address in the database in current column
	public string[] arrayOfWwwTextureAddress;
		
	
	//search operation type
	[System.Serializable]
	public enum OperationType{All,Between,Equals,Greater,GreaterThanOrEqual,LessThan,LessThanOrEqual};
	/// <summary>
	/// Between uses both key bounds, while every other value except All, including the comparison
	/// operations, is passed with intKeyInTable alone.
	/// </summary>
	public OperationType searchOperation = OperationType.All;		
	public int lowerIntPriKey;
	public int upperIntPriKey;
	public int intKeyInTable;
	
	
	public Texture[] arrayOfTextures;
	
	public AudioClip[] arrayOfAudioClips;
	
	private Rect textureRect;
	
	private Rect nextButtonRect;
	
	private Rect textureNumberRect;
	
	private Rect textureNameRect;
	
	private Rect AudioClipNameRect;
	
	private Rect previousButtonRect;
	
	private int currentIndex;

	void Start () {
		
		currentPrefab = gameObject;
		
		columnWwwTexture 	= UniDDatabaseCs.GetColumnName(ddatabase,columnNumberTexture);
		
		
		
		columnWwwAudio	 	= UniDDatabaseCs.GetColumnName(ddatabase,columnNumberAudioClips);
		
		
		arrayOfTextures		= null;
		arrayOfAudioClips	= null;
			
		//get all texture and audio clip addresses
		WwwSearchOperations();		
		
		// Texture and clip arrays are built from the address lists, so WwwSearchOperations must
		// run first, and index i of each is expected to be the same row.
		arrayOfTextures		= UniDDatabaseCs.GetArrayOfWwwTextures(currentPrefab,arrayOfWwwTextureAddress );
		
		arrayOfAudioClips	= UniDDatabaseCs.GetArrayOfWwwAudioClips(currentPrefab,arrayOfUrlAudioClips);
		
		// Pixel rectangles are fixed at Start; the picture area takes the screen size at that
		// moment.
		textureRect 		= new Rect(150,0,Screen.width,Screen.height);
		
		textureNumberRect 	= new Rect(700,70,200,100);
		
		textureNameRect		= new Rect(700,100,200,100);
		
		AudioClipNameRect	= new Rect(700,130,200,100);
		
		previousButtonRect	= new Rect(10,10,100,50);
		
		nextButtonRect		= new Rect(700,10,100,50);
		
		currentIndex=0;
		
	
	}
	
	

	
	//perform search operation on the ddatabase
	public void WwwSearchOperations()
	{
		//convert from enum to string
		if(searchOperation.ToString()== "All")//convert enum to a string
		{
			
			arrayOfUrlAudioClips = UniDDatabaseCs.GetArrayOfWwwAddressInColumn(ddatabase, columnWwwAudio );
			arrayOfWwwTextureAddress= UniDDatabaseCs.GetArrayOfWwwAddressInColumn(ddatabase, columnWwwTexture );
			
						
		}else if(searchOperation.ToString()== "Between"){
		
			arrayOfUrlAudioClips = UniDDatabaseCs.GetArrayOfWwwAddressInColumnBetweenKey(ddatabase, columnWwwAudio ,searchOperation,lowerIntPriKey,upperIntPriKey);
			arrayOfWwwTextureAddress= UniDDatabaseCs.GetArrayOfWwwAddressInColumnBetweenKey(ddatabase, columnWwwTexture ,searchOperation,lowerIntPriKey,upperIntPriKey);
			
		}else{
		
			arrayOfUrlAudioClips = UniDDatabaseCs.GetArrayOfWwwAddressInColumnByKey(ddatabase, columnWwwAudio ,searchOperation,intKeyInTable);
			arrayOfWwwTextureAddress= UniDDatabaseCs.GetArrayOfWwwAddressInColumnByKey(ddatabase, columnWwwTexture ,searchOperation,intKeyInTable);
			
		}
		
	}//end WwwSearchOperations()

	

	public void OnGUI(){

		// Nothing is drawn or handled unless both UniDDatabaseCs checks return true.
		if(UniDDatabaseCs.IsAnyNullTexture(arrayOfTextures)&&UniDDatabaseCs.IsAnyNullAudioClip(arrayOfAudioClips))
		{
		
			if(GUI.Button(nextButtonRect,"Next")){

					currentIndex++;

					// The clip plays only when the new index is inside the texture array; audio is
					// indexed with the same bound, so the clip array must be at least as long.
					if(currentIndex< arrayOfTextures.Length){
					
						GetComponent<AudioSource>().clip = arrayOfAudioClips[currentIndex];
						
						GetComponent<AudioSource>().Play();
					}


			}else if(GUI.Button(previousButtonRect,"previous")){

					currentIndex--;
					
					if(currentIndex>=0){
					
						GetComponent<AudioSource>().clip = arrayOfAudioClips[currentIndex];
						
						GetComponent<AudioSource>().Play();
						
					}

			}//end else if

		
			// An index pushed out of range by a button is drawn nowhere this pass and pulled back
			// below: past the end to the last item, below zero to 0. With 5 textures, Next at 4
			// gives 5, then 4 again.
			if(currentIndex>=0 && currentIndex<arrayOfTextures.Length){

					GUI.Label(textureRect,arrayOfTextures[currentIndex]);

					// Shows the index over the last index, so 3/4 for the fourth of five.
					GUI.Label(textureNumberRect,currentIndex.ToString()+"/"+(arrayOfTextures.Length-1).ToString());

					string textureNaming	 = arrayOfTextures[currentIndex].name;

					GUI.Label(textureNameRect,"Texture Name="+textureNaming);
					
					string audioClipNaming	 = arrayOfAudioClips[currentIndex].name;
		
					GUI.Label(AudioClipNameRect,"AudioClip Name="+audioClipNaming);
		
					

			}else if(currentIndex>=arrayOfTextures.Length-1){

					currentIndex = arrayOfTextures.Length-1;

			}else{
					currentIndex=0;
			}//end else if
			
		}//end
	}//end OnGUI
	
	}//end class
