using UnityEngine;

/// <summary>
/// Edits two text columns of one table, with a button that restores the table and reloads the
/// lists.
/// </summary>
public class EzTextUpdate : MonoBehaviour
{

	/// <summary>
	/// The operation type enum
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

	/// <summary>
	/// The DD database asset, usually the only variable needed to make sure it matches the Dd database being played with.
	/// </summary>
	public TextAsset ddatabase;

	/// <summary>
	/// The column number one which is the first name column
	/// </summary>
	public int columnNumberOne;

	/// <summary>
	/// The name of the column which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string columnFirstName;

	/// <summary>
	/// The whole array of first names in columnFirstName.
	/// </summary>
	public string[] arrayOfGuiFirstName;

	/// <summary>
	/// All keys in the GuiFirstName array
	/// </summary>
	public string[] arrayOfGuiFirstNameKey;


	/// <summary>
	/// The second column in Dd Database where second names are stored
	/// </summary>
	public int columnNumberTwo;


	/// <summary>
	/// The name of the second Colunmn which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string columnLastName;

	/// <summary>
	/// The whole array of guiLastName.
	/// </summary>
	public string[] arrayOfGuiLastName;

	/// <summary>
	/// All keys in the GUI last name array
	/// </summary>
	public string[] arrayOfGuiLastNameKey;


	/// <summary>
	/// The current operation Type
	/// </summary>
	public OperationType searchOperation;

	/// <summary>
	/// The index of the field we are updating in our database
	/// </summary>
	private int currentIndex;

	/// <summary>
	/// The lower intPriKey when it comes to searching for an operation such as between.
	/// </summary>
	public int lowerIntPriKey;

	/// <summary>
	/// The upper intPriKey when it comes to be searching for an operation such as between
	/// </summary>
	public int upperIntPriKey;

	/// <summary>
	/// The key words you are looking for in a String such as a string being, hello how are you and the values being how or hello inputted in stringPattern
	/// if this is not empty it will search to Pattern so if this is not empty make sure you change it
	/// </summary>
	public string stringPattern;

	/// <summary>
	/// The key you wish to search for in the intKeyInTable, for instance I want to change someones profile with Primary Key 2 or 3 thats when you can pick people you want to.
	/// </summary>
	public int intKeyInTable;






	/// <summary>
	/// The update Firstname button rect.
	/// </summary>
	private Rect updateFirstNameButtonRect;

	/// <summary>
	/// The update lastname button rect.
	/// </summary>
	private Rect updateLastNameButtonRect;

	/// <summary>
	/// The reset dd button rext.
	/// </summary>
	private Rect resetDdButtonRect;

	/// <summary>
	/// The text field rect.
	/// </summary>
	private Rect textFieldRect;

	/// <summary>
	/// The last name field rect.
	/// </summary>
	private Rect lastNameFieldRect;

	/// <summary>
	/// The grid rect.
	/// </summary>
	private Rect gridRect;

	/// <summary>
	/// The button texture.
	/// </summary>
	public Texture2D ButtonTexture;

	/// <summary>
	/// The user input first name.
	/// </summary>
	public string userInputFirstName;

	/// <summary>
	/// The user input last name.
	/// </summary>
	public string userInputLastName;

	/// <summary>
	/// The selected cell in our selected grid.
	/// </summary>
	private int selectedCell;

	/// <summary>
	/// if set to <c>true</c> edit in progress for when we are updating our database
	/// </summary>
	private bool editInProgress;

	/// <summary>
	/// The scroll position which is our select grid current position to access other postions in our grid.
	/// </summary>
	private Vector2 scrollPosition;




	/// <summary>
	/// Start()
	/// </summary>
	void Start ()
	{

		// Cleared first so a failed lookup leaves null rather than lists from an earlier run.
		arrayOfGuiFirstName = null;
		arrayOfGuiLastName = null;

		arrayOfGuiFirstNameKey = null;
		arrayOfGuiLastNameKey = null;
		
		//Set first and last name columns to what the name of a column is in UniDDatabaseCS.cs
		columnFirstName = UniDDatabaseCs.GetColumnName (ddatabase, columnNumberOne);
		// Both columns are resolved before the lookups, which are keyed by these names.
		columnLastName = UniDDatabaseCs.GetColumnName (ddatabase, columnNumberTwo);

		//make our instances of what we need
		AllSearchOperations ();
		
		//send information over to each position.
		updateFirstNameButtonRect = new Rect (220, 10, 170, 40);
		// The buttons sit beside the fields at the same heights, 10 and 70, so each button belongs
		// to the field on its row.
		updateLastNameButtonRect = new Rect (220, 70, 170, 40);

		// This button overlaps the top left of gridRect at 150, so the two can share screen space.
		resetDdButtonRect = new Rect (10, 150, 100, 60);

		textFieldRect = new Rect (10, 10, 200, 50);
		lastNameFieldRect = new Rect (10, 70, 200, 50);

		gridRect = new Rect (150, 150, 500, 700);

		userInputFirstName = "";
		userInputLastName = "";
		selectedCell = -1;

		editInProgress = false;

	}

	/// <summary>
	/// Alls the search operations.
	/// </summary>
	private void AllSearchOperations ()
	{

		//Set "row of" arrays to what we need them to be by calling respected functions from UniDDatabaseCs.cs
		if (searchOperation.ToString () == "All") {
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumn (ddatabase, columnFirstName);
			arrayOfGuiFirstNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumn (ddatabase, columnFirstName);
			
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumn (ddatabase, columnLastName);
			arrayOfGuiLastNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumn (ddatabase, columnLastName);
		} else if (searchOperation.ToString () == "Contains") {
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumnByPattern (ddatabase, columnFirstName, searchOperation, stringPattern);
			arrayOfGuiFirstNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern (ddatabase, columnFirstName, searchOperation, stringPattern);
			
			// The last names are read from the rows whose first name matched, so both lists pair up.
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumnByDdKey (ddatabase, columnLastName, arrayOfGuiFirstNameKey);
			arrayOfGuiLastNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByDdKey (ddatabase, columnLastName, arrayOfGuiFirstNameKey);
		} else if (searchOperation.ToString () == "Between") {
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumnBetweenKey (ddatabase, columnFirstName, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfGuiFirstNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey (ddatabase, columnFirstName, searchOperation, lowerIntPriKey, upperIntPriKey);
			
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumnBetweenKey (ddatabase, columnLastName, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfGuiLastNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey (ddatabase, columnLastName, searchOperation, lowerIntPriKey, upperIntPriKey);
		} else {
			//Showing you how to do all application of this.
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumnByKey (ddatabase, columnFirstName, searchOperation, intKeyInTable);
			arrayOfGuiFirstNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey (ddatabase, columnFirstName, searchOperation, intKeyInTable);
			
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumnByKey (ddatabase, columnLastName, searchOperation, intKeyInTable);
			arrayOfGuiLastNameKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey (ddatabase, columnLastName, searchOperation, intKeyInTable);
		}
	}


	/// <summary>
	/// Raises the G UI event.
	/// </summary>
	void OnGUI ()
	{

		//Visual Related.
		//This one is reset button.
		if (GUI.Button (resetDdButtonRect, "ReLoad Dd")) {
			// After restoring the table the lists are reloaded, otherwise the picker would show
			// values that no longer exist.
			UniDDatabaseCs.ResetDdatabaseToFactoryDefault(ddatabase);
			AllSearchOperations();
		}
				
		//Visual Related.
		GUILayout.BeginArea (gridRect);
		
		// Fixed at 100 by 100, so long name lists scroll inside gridRect.
		scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width (100f), GUILayout.Height (100f));		
		// Only first names label the grid; last names are matched to the pick by the same index.
		int pickedCell = GUILayout.SelectionGrid (selectedCell, arrayOfGuiFirstName, 1);
		// Another pick seeds the fields afresh from its own row.
		editInProgress &= pickedCell == selectedCell;
		selectedCell = pickedCell;
		GUILayout.EndScrollView ();
		
		GUILayout.EndArea ();

		//Visual Related.
		if (selectedCell >= 0) {

			// Seeds both fields once per selection so typing survives repaints.
			if (!editInProgress) {

				//there are two new texts on the bottom that take the place of our text above respected firstNameGUI and lastNameGUI sections.
				
				if (selectedCell < arrayOfGuiFirstName.Length) {
					userInputFirstName = arrayOfGuiFirstName [selectedCell];
				}
				
				// The last name array may be shorter than the first, so it is checked on its own.
				if (selectedCell < arrayOfGuiLastName.Length) {
					userInputLastName = arrayOfGuiLastName [selectedCell];
				}
				
				editInProgress = true;

			} //End of check of edit in progress

			
			if (selectedCell < arrayOfGuiFirstName.Length) {

				//Visual Related.
				userInputFirstName = GUI.TextField (textFieldRect, userInputFirstName);
				
				if (GUI.Button (updateFirstNameButtonRect, "Update First Name")) {
					
					//The User clicked the updateFirstName button we check to see if the database was updated with the value on his button
					
					string tempPrimKey = arrayOfGuiFirstNameKey [selectedCell];
					if (UniDDatabaseCs.UpdateCell (ddatabase, tempPrimKey, userInputFirstName)) {
						
						// Clearing selection and edit state before reloading makes the next pick
						// read fresh names.
						selectedCell = -1;
						editInProgress = false;

						AllSearchOperations ();
					} else {
						Debug.Log ("Could not update the cell.");
					}
				}
			} 
			
			
			// After a first name save selectedCell is -1 and this check still passes, but the last
			// name button does nothing until clicked, and arrays are reloaded.
			if (selectedCell < arrayOfGuiLastName.Length) {
				
				//Visual Related.
				userInputLastName = GUI.TextField (lastNameFieldRect, userInputLastName);

				if (GUI.Button (updateLastNameButtonRect, "Update Last Name")) {
									
					string tempPrimKey = arrayOfGuiLastNameKey [selectedCell];
					if (UniDDatabaseCs.UpdateCell (ddatabase, tempPrimKey, userInputLastName)) {
						
						selectedCell = -1;
						editInProgress = false;

						AllSearchOperations ();
					} else {
						Debug.Log ("Could not update the cell.");
					}
				}
			}
			//End of visual related stuff
					
		} //End of check for overflows
		
		
	}


}
