/*
 * Lets the user replace the picture and sound in the first matching row of one database asset with
 * those of a row picked from a second asset. At start, column indexes become column names, and
 * AllSearchOperations fills eight arrays using the chosen search operation: a value array and a
 * key array for each column of each asset. OnGUI draws the first main picture as a button.
 * Clicking it opens a grid of the second asset's pictures, and choosing a cell copies that row's
 * picture and sound into the main row, then reruns the search to refresh the arrays.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using UnityEngine;

public class EzTextureAndSoundUpdate : MonoBehaviour {
	
	/// <summary>
	/// AllSearchOperations compares the member name as a string. All, Contains and Between each
	/// have their own branch, and every other member falls to the single-key search with
	/// intKeyInTable, so renaming a member changes which branch runs.
	/// </summary>
	[System.Serializable]
	public enum OperationType{All, Equals, Contains, Greater, GreaterThanOrEqual, LessThan, LessThanOrEqual, Between}
	
	/// <summary>
	/// The table being edited; OnGUI only writes into its first matching row.
	/// </summary>
	public TextAsset main_ddatabase;
	
	/// <summary>
	/// Read once in Start and turned into the name kept in columnMainTexture, so changing it after
	/// Start has no effect on the searches.
	/// </summary>
	public int columnTextureOne;
	
	public string columnMainTexture;
	
	public Texture2D[] arrayOfMainTexture;
	
	public string[] arrayOfMainTextureKeys;
	
	public int columnAudioTwo;
	
	public string columnMainAudioClip;
	
	public AudioClip[] arrayOfMainAudioClips;
	
	public string[] arrayOfMainAudioClipKeys;
	
	/// <summary>
	/// The source table whose pictures fill the selection grid and whose cells are copied into
	/// main_ddatabase.
	/// </summary>
	public TextAsset ddatabase;
	
	public int columnNumberOne;
	
	public string columnOfTexture;
	
	public Texture2D[] arrayOfTextures;
	
	/// <summary>
	/// OnGUI indexes this with a cell position from the grid over arrayOfTextures, so both must
	/// list rows in the same order.
	/// </summary>
	public string[] arrayOfTextureKeys;
	
	public int columnNumberTwo;	
	
	public string columnOfAudioClip;
	
	public AudioClip[] arrayOfAudioClips;
	
	/// <summary>
	/// Indexed with the same grid position as arrayOfTextureKeys, so it must line up with
	/// arrayOfTextures. The Contains branch keeps this by reading sounds from the rows whose
	/// pictures matched.
	/// </summary>
	public string[] arrayOfAudioClipKeys;
	
	public OperationType searchOperation;
	
	private int currentIndex;
	
	/// <summary>
	/// Read only by the Between branch, together with upperIntPriKey.
	/// </summary>
	public int lowerIntPriKey;
	
	public int upperIntPriKey;
	
	/// <summary>
	/// Read only by the Contains branch.
	/// </summary>
	public string stringPattern;
	
	/// <summary>
	/// Used by every operation except All, Contains and Between; for example, Greater with 3 passes
	/// both to UniDDatabaseCs, which picks the rows.
	/// </summary>
	public int intKeyInTable;
	
	/// <summary>
	/// Screen area for the popup, set in Start; the 600 by 100 grid drawn in it fits within its 700
	/// by 200 size.
	/// </summary>
	private Rect gridRect;
	
	public Texture2D ButtonTexture;
	
	public string userInputInt;
	
	public string userInputFloat;
	

	private bool showPopup;
	
	/// <summary>
	/// -1 means no cell is chosen. After any update attempt, OnGUI sets it back to -1.
	/// </summary>
	private int selectedCell;
	
	Vector2 scrollPosition;
	
	void Start () {
		
		// Clearing the arrays drops any values set in the Inspector, so only search results are
		// used.
		arrayOfTextures = null;
		arrayOfAudioClips = null;
		arrayOfMainAudioClips = null;
		arrayOfTextureKeys = null;
		arrayOfAudioClipKeys = null;
		arrayOfMainTextureKeys = null;
		arrayOfMainAudioClipKeys = null;
		arrayOfMainTexture = null;
		
		
		// Names must be resolved before AllSearchOperations, which looks columns up by name.
		columnMainTexture = UniDDatabaseCs.GetColumnName(main_ddatabase, columnTextureOne);
		
		columnMainAudioClip = UniDDatabaseCs.GetColumnName(main_ddatabase, columnAudioTwo);
		
		columnOfTexture = UniDDatabaseCs.GetColumnName(ddatabase, columnNumberOne);
		
		columnOfAudioClip = UniDDatabaseCs.GetColumnName(ddatabase, columnNumberTwo);
		
		
		AllSearchOperations();
		
		
		
		gridRect = new Rect(150,150,700,200);
	
		showPopup = false;
		
		selectedCell = -1;
	}
	
	void AllSearchOperations()
	{
		
		// Works because an enum value's ToString returns its member name.
		if(searchOperation.ToString()=="All")
		{
			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumn(main_ddatabase, columnMainTexture);	
		
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumn(main_ddatabase, columnMainTexture);
		
			arrayOfMainAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumn(main_ddatabase, columnMainAudioClip);
		
			arrayOfMainAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumn(main_ddatabase, columnMainAudioClip);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumn(ddatabase, columnOfTexture);
			
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumn(ddatabase, columnOfTexture);
			
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumn(ddatabase, columnOfAudioClip);
			
			arrayOfAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumn(ddatabase, columnOfAudioClip);
		}
		
		else if(searchOperation.ToString()=="Contains"){
			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumnByPattern(main_ddatabase, columnMainTexture, searchOperation, stringPattern);	
		
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern(main_ddatabase, columnMainTexture, searchOperation, stringPattern);
			
			// The sounds are read from the rows whose picture matched, so pictures and sounds pair up.
			arrayOfMainAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByDdKey(main_ddatabase, columnMainAudioClip, arrayOfMainTextureKeys);
			
			arrayOfMainAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByDdKey(main_ddatabase, columnMainAudioClip, arrayOfMainTextureKeys);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByPattern(ddatabase, columnOfTexture, searchOperation, stringPattern);
			
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern(ddatabase, columnOfTexture, searchOperation, stringPattern);
			
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByDdKey(ddatabase, columnOfAudioClip, arrayOfTextureKeys);
			
			arrayOfAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByDdKey(ddatabase, columnOfAudioClip, arrayOfTextureKeys);
		}
		
		else if(searchOperation.ToString()=="Between"){
			// Unlike Contains, sounds here are chosen by the same key range on their own, not from
			// the rows whose pictures matched.
			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(main_ddatabase, columnMainTexture, searchOperation,
			                                                                         lowerIntPriKey, upperIntPriKey);
			
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey(main_ddatabase, columnMainTexture, searchOperation,
			                                                                                lowerIntPriKey, upperIntPriKey);
			
			arrayOfMainAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(main_ddatabase, columnMainAudioClip, searchOperation,
			                                                                         lowerIntPriKey, upperIntPriKey);
			
			arrayOfMainAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey(main_ddatabase, columnMainAudioClip, searchOperation,
			                                                                                lowerIntPriKey, upperIntPriKey);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(ddatabase, columnOfTexture, searchOperation,
			                                                                         lowerIntPriKey, upperIntPriKey);
			
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey(ddatabase, columnOfTexture, searchOperation,
			                                                                                lowerIntPriKey, upperIntPriKey);
			
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, columnOfAudioClip, searchOperation,
			                                                                         lowerIntPriKey, upperIntPriKey);
			
			arrayOfAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey(ddatabase, columnOfAudioClip, searchOperation,
			                                                                                lowerIntPriKey, upperIntPriKey);
		}
		
		else{
			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(main_ddatabase, columnMainTexture, searchOperation, intKeyInTable);	
		
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey(main_ddatabase, columnMainTexture, searchOperation, intKeyInTable);
			
			arrayOfMainAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(main_ddatabase, columnMainAudioClip, searchOperation, intKeyInTable);
			
			arrayOfMainAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey(main_ddatabase, columnMainAudioClip, searchOperation, intKeyInTable);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(ddatabase, columnOfTexture, searchOperation, intKeyInTable);
			
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey(ddatabase, columnOfTexture, searchOperation, intKeyInTable);
			
			arrayOfAudioClips = UniDDatabaseCs.GetArrayOfAudioInColumnByKey(ddatabase, columnOfAudioClip, searchOperation, intKeyInTable);
			
			arrayOfAudioClipKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey(ddatabase, columnOfAudioClip, searchOperation, intKeyInTable);
		}
	}
	
	/// <summary>
	/// OnGUI can run several times per frame. Only the first row of the main table, index 0, is
	/// shown and edited; nothing is drawn when the search found no main row.
	/// </summary>
	void OnGUI()
	{		
		// The && short-circuits, so arrayOfMainTexture[0] is read only when a row exists. A click
		// sets showPopup, which stays true across frames until an update succeeds.
		if(arrayOfMainTexture.Length > 0 && UniDDatabaseCs.IsClickedGuilayoutTexture(arrayOfMainTexture[0], 150f, 150f))
		{
			showPopup = true;
		}		
		
		if(showPopup)
		{
			GUILayout.BeginArea(gridRect);
				// Ten cells per row, so 25 textures make three rows. The call returns the clicked
				// index, or the previous selectedCell when nothing is clicked.
				selectedCell = GUILayout.SelectionGrid(selectedCell, arrayOfTextures, 10, new GUILayoutOption[] { GUILayout.Width(600), GUILayout.Height(100) });	
			GUILayout.EndArea();
			
			// Rejects -1, and also an index left over after the arrays were rebuilt smaller.
			if(selectedCell >= 0 && selectedCell < arrayOfTextures.Length)
			{
				
				string mainTextureKey = arrayOfMainTextureKeys[0];
				
				// Copies the picture from the chosen source row into the main row named by its
				// key. On success, the search reruns so the arrays hold the new value.
				if(UniDDatabaseCs.UpdateCellTexture(main_ddatabase, mainTextureKey, ddatabase, arrayOfTextureKeys[selectedCell]))
				{
					showPopup = false;
					
					AllSearchOperations();
				}
				
				else{
					Debug.Log("Could not update the cell.");
				}
				
				
				// Runs even after the picture step succeeded, so it reads the arrays just rebuilt
				// by AllSearchOperations while selectedCell is still set.
				string mainAudioKey = arrayOfMainAudioClipKeys[0];
				
				// Uses the same grid index on the sound keys, which assumes arrayOfAudioClipKeys
				// follows the order of arrayOfTextures.
				if(UniDDatabaseCs.UpdateCellAudioClip(main_ddatabase, mainAudioKey, ddatabase, arrayOfAudioClipKeys[selectedCell]))
				{
					selectedCell = -1;
					
					showPopup = false;
					
					AllSearchOperations();
				}
				
				else{
					Debug.Log("Could not update the cell.");
					// A failed copy clears the selection too, so it is not applied again
					// without a new choice.
					selectedCell = -1;
				}
				
			}
			
		}
		
	}	
	
	
}
