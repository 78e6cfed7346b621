using UnityEngine;

/// <summary>
/// Keeps the player's model and picture in one row of main_ddatabase, offers replacements from
/// ddatabase, and respawns the player tagged "Player" after a swap.
/// </summary>
public class EzPrefabUpdate : MonoBehaviour
{

	/// <summary>
	/// The operation type.
	/// </summary>
	[System.Serializable]
	public enum OperationType
	{
		All,
		Equals,
		Contains,
		Greater,
		GreaterThanOrEqual,
		LessThan,
		LessThanOrEqual,
		Between
	}


	//MAIN
	/// <summary>
	/// The main database.
	/// </summary>
	public TextAsset main_ddatabase;

	/// <summary>
	/// The main prefab number one.
	/// </summary>
	public int rowPrefabOne;

	/// <summary>
	/// THe main prefab row title
	/// </summary>
	public string rowMainPrefab;

	/// <summary>
	/// The main prefabs.
	/// </summary>
	public GameObject[] arrayOfMainPrefab;

	/// <summary>
	/// The main prefab keys.
	/// </summary>
	public string[] arrayOfMainPrefabKeys;


	/// <summary>
	/// The main texture number two.
	/// </summary>
	public int rowTextureTwo;

	/// <summary>
	/// THe main texture row title
	/// </summary>
	public string rowMainTexture;

	/// <summary>
	/// The main textures.
	/// </summary>
	public Texture2D[] arrayOfMainTexture;

	/// <summary>
	/// The main texture keys.
	/// </summary>
	public string[] arrayOfMainTextureKeys;


	//SECOND INDIVIDUAL DDatabase 

	/// <summary>
	/// The ddatabase in use.
	/// </summary>
	public TextAsset ddatabase;
	
	/// <summary>
	/// The row number one in Dff Database where Prefabs are stored.
	/// </summary>
	public int rowNumberOne;
	
	/// <summary>
	/// The name of prefab row which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string rowTitleOne;
	
	/// <summary>
	/// The whole array of Prefabs in rowTitleOne.
	/// </summary>
	public GameObject[] arrayOfPrefab;
	
	/// <summary>
	/// All keys of rowTitleOne.
	/// </summary>
	public string[] arrayOfPrefabKey;
	
	
	
	
	/// <summary>
	/// The row number in Dff Database where Textures are stored.
	/// </summary>
	public int rowNumberTwo;
	
	/// <summary>
	/// The name of Texture row which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string rowOfTexture;
	
	/// <summary>
	/// The whole array of rowOfTexture.
	/// </summary>
	public Texture2D[] arrayOfTextures;
	
	/// <summary>
	/// The arrayOfTextures keys.
	/// </summary>
	public string[] arrayOfTextureKeys;
	



	/// <summary>
	/// The current operation type (search operation).
	/// </summary>
	public OperationType searchOperation;
	
	/// <summary>
	/// The lower Dd primary key when search between operationType is taking place
	/// </summary>
	public int lowerIntPriKey;
	
	/// <summary>
	/// The upper dd primary key when search between operationType is taking place
	/// </summary>
	public int upperIntPriKey;

	/// <summary>
	/// The String pattern you want to search for and change, if this is not empty it will be used and no other search operation will work until it's empty
	/// </summary>
	public string stringPattern;

	/// <summary>
	/// The integer of the table you want to search for temporarily.
	/// </summary>
	public int intKeyInTable;



	/// <summary>
	/// The grid Rect which lies under our guiSelectGrid to house our options.
	/// </summary>
	private Rect gridRect;

	/// <summary>
	/// The button texture.
	/// </summary>
	public Texture2D ButtonTexture;

	/// <summary>
	/// The user input int.
	/// </summary>
	public string userInputInt;

	/// <summary>
	/// The user input float.
	/// </summary>
	public string userInputFloat;

	/// <summary>
	/// The show popup bool which lets us know if they clicked and actually want to see our Selection grid full of our textures.
	/// </summary>
	private bool showPopup;

	/// <summary>
	/// The selected cell which moves around in select grid.
	/// </summary>
	private int selectedCell;

	/// <summary>
	/// The scroll position used to navigate select grid.
	/// </summary>
	private Vector2 scrollPosition;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start ()
	{
		// Cleared so that if the main lookup finds nothing the spawn below is skipped.
		arrayOfMainPrefab = null;
		arrayOfMainPrefabKeys = null;

		arrayOfPrefab = null;
		arrayOfPrefabKey = null;
		
		arrayOfTextures = null;
		arrayOfTextureKeys = null;
		
		
		// Columns of both tables must be named before AllSearchOperations, which reads all four.
		rowMainTexture = UniDDatabaseCs.GetColumnName (main_ddatabase, rowTextureTwo);
		rowMainPrefab = UniDDatabaseCs.GetColumnName (main_ddatabase, rowPrefabOne);

		rowTitleOne = UniDDatabaseCs.GetColumnName(ddatabase, rowNumberOne);		
		rowOfTexture = UniDDatabaseCs.GetColumnName(ddatabase, rowNumberTwo);
		
		
		AllSearchOperations ();

		// Nothing is spawned when the search found no main row.
		if (arrayOfMainPrefab != null && arrayOfMainPrefab.Length > 0) {
			// Row 0 of the main table is taken as the player's current model.
			UniDDatabaseCs.InstantiateOne(arrayOfMainPrefab[0], new Vector3(0,0,0), "Player");
		}

		gridRect = new Rect (150, 150, 700, 200);

		showPopup = false;

		selectedCell = -1;

	}


	/// <summary>
	/// Alls the search operations.
	/// </summary>
	private void AllSearchOperations ()
	{
		//Set "row of" arrays to what we need them to be by calling respected functions from UniDDatabaseCs.cs
		if (searchOperation.ToString () == "All") {

			arrayOfMainPrefab = UniDDatabaseCs.GetArrayOfPrefabInColumn(main_ddatabase, rowMainPrefab);
			arrayOfMainPrefabKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumn(main_ddatabase, rowMainPrefab);
			
			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumn(main_ddatabase, rowMainTexture);
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumn(main_ddatabase, rowMainTexture);




			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabInColumn (ddatabase, rowTitleOne);
			arrayOfPrefabKey = UniDDatabaseCs.GetArrayOfDdKeyInColumn (ddatabase, rowTitleOne);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumn (ddatabase, rowOfTexture);
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumn (ddatabase, rowOfTexture);
		} else if (searchOperation.ToString () == "Contains") {
			// Contains and the other operations filter the main texture column with the same
			// settings as the choice table.
			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumnByPattern(main_ddatabase, rowMainTexture, searchOperation, stringPattern);
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern(main_ddatabase, rowMainTexture, searchOperation, stringPattern);
			// The prefabs are read from the rows whose picture matched, so pictures and prefabs pair up.
			arrayOfMainPrefab = UniDDatabaseCs.GetArrayOfPrefabInColumnByDdKey(main_ddatabase, rowMainPrefab, arrayOfMainTextureKeys);
			arrayOfMainPrefabKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByDdKey(main_ddatabase, rowMainPrefab, arrayOfMainTextureKeys);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByPattern (ddatabase, rowOfTexture, searchOperation, stringPattern);
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern (ddatabase, rowOfTexture, searchOperation, stringPattern);
			
			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabInColumnByDdKey (ddatabase, rowTitleOne, arrayOfTextureKeys);
			arrayOfPrefabKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByDdKey (ddatabase, rowTitleOne, arrayOfTextureKeys);
		} else if (searchOperation.ToString () == "Between") {

			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(main_ddatabase, rowMainTexture, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey(main_ddatabase, rowMainTexture, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfMainPrefab = UniDDatabaseCs.GetArrayOfPrefabColumnByKey(main_ddatabase, rowMainPrefab, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfMainPrefabKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey(main_ddatabase, rowMainPrefab, searchOperation, lowerIntPriKey, upperIntPriKey);

			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabColumnByKey (ddatabase, rowTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfPrefabKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey (ddatabase, rowTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByKey (ddatabase, rowOfTexture, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey (ddatabase, rowOfTexture, searchOperation, lowerIntPriKey, upperIntPriKey);
		} else {
			//Showing you how to do all application of this.
			arrayOfMainTexture = UniDDatabaseCs.GetArrayOfTextureInColumnByKey(main_ddatabase, rowMainTexture, searchOperation, intKeyInTable);
			arrayOfMainTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey(main_ddatabase, rowMainTexture, searchOperation, intKeyInTable);
			arrayOfMainPrefab = UniDDatabaseCs.GetArrayOfPrefabColumnByKey(main_ddatabase, rowMainPrefab, searchOperation, intKeyInTable);
			arrayOfMainPrefabKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey(main_ddatabase, rowMainPrefab, searchOperation, intKeyInTable);
			
			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabColumnByKey (ddatabase, rowTitleOne, searchOperation, intKeyInTable);
			arrayOfPrefabKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey (ddatabase, rowTitleOne, searchOperation, intKeyInTable);
			
			arrayOfTextures = UniDDatabaseCs.GetArrayOfTextureInColumnByKey (ddatabase, rowOfTexture, searchOperation, intKeyInTable);
			arrayOfTextureKeys = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey (ddatabase, rowOfTexture, searchOperation, intKeyInTable);
		}
	}


	/// <summary>
	/// Raises the G UI event.
	/// </summary>
	void OnGUI ()
	{
		// Nothing is drawn when the search found no main row.
		if (arrayOfMainTexture.Length > 0 && UniDDatabaseCs.IsClickedGuilayoutTexture(arrayOfMainTexture[0], 150, 150) == true) {
			showPopup = true;
		}

		if (showPopup) {
			//Begin Select grid "GUI"
			GUILayout.BeginArea (gridRect);
			
			// Ten cells per row at 600 wide gives each picture about 60 pixels.
			selectedCell = GUILayout.SelectionGrid (selectedCell, arrayOfTextures, 10, GUILayout.Width (600f), GUILayout.Height (100f));
			GUILayout.EndArea ();

		}



		// A pick applies at once with no confirm button; the bounds check keeps a stale index from
		// reading past the texture list.
		if (selectedCell >= 0 && selectedCell < arrayOfTextures.Length) {

			// Only the first main row is ever rewritten, with the picture from the chosen row of
			// ddatabase.
			string tempPrimKey = arrayOfMainTextureKeys[0];
			if (UniDDatabaseCs.UpdateCellTexture(main_ddatabase, tempPrimKey, ddatabase, arrayOfTextureKeys[selectedCell])) {

				showPopup = false;
				AllSearchOperations ();
			} else {
				Debug.Log ("Could not update the cell.");
			}

			// Texture and prefab update independently, so a failed prefab write can leave a new
			// picture with the old model.
			tempPrimKey = arrayOfMainPrefabKeys[0];
			if (UniDDatabaseCs.UpdateCellPrefab(main_ddatabase, tempPrimKey, ddatabase, arrayOfPrefabKey[selectedCell])) {
				// The old player is destroyed before the reload so only one object tagged "Player"
				// exists when the new one spawns.
				UniDDatabaseCs.DestroyOne("Player");

				selectedCell = -1;
				showPopup = false;
				AllSearchOperations ();

				// Spawned after AllSearchOperations so index 0 holds the newly written prefab.
				UniDDatabaseCs.InstantiateOne(arrayOfMainPrefab[0], new Vector3(0,0,0), "Player");
			} else {
				Debug.Log ("Could not update the cell.");
				// A failed write clears the pick too, so it is not tried again on every frame.
				selectedCell = -1;
			}
		} //End of check for overflows

	}
}
