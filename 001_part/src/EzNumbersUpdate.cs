using UnityEngine;

/// <summary>
/// This Script assumes you already have a database and just want to edit or access the database that is in use.
/// </summary>
public class EzNumbersUpdate : MonoBehaviour
{

	/// <summary>
	/// Nested per script; only the member name is compared in AllSearchOperations.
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

	public TextAsset ddatabase;

	/// <summary>
	/// The first row number in Dff Database where integers are stored.
	/// </summary>
	public int rowNumberOne;

	/// <summary>
	/// The name integer row which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string rowOfInt;

	/// <summary>
	/// The whole array of integers in rowOfInt.
	/// </summary>
	public int[] arrayOfInt;

	/// <summary>
	/// All keys of rowOfInt
	/// </summary>
	public string[] arrayOfIntKey;

	/// <summary>
	/// Rebuilt from arrayOfInt on every OnGUI call, so it always mirrors the latest int column.
	/// </summary>
	public GUIContent[] arrayOfGuiInt;

	/// <summary>
	/// The second row number in Dff Database where floats are stored.
	/// </summary>
	public int rowNumberTwo;

	/// <summary>
	/// The name of float row which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string rowOfFloat;

	/// <summary>
	/// The whole array of floats in rowOfFloat
	/// </summary>
	public float[] arrayOfFloat;

	/// <summary>
	/// All keys of rowOfFloat.
	/// </summary>
	public string[] arrayOfFloatKey;




	/// <summary>
	/// Normally private. It's public here so you can see what it is Max Set it in the Unity Editor so you can see what it'll be changed to.
	/// </summary>
	public OperationType searchOperation;


	/// <summary>
	/// The lower primary key used when the Between search operation is taking place
	/// </summary>
	public int lowerIntPriKey;

	/// <summary>
	/// The upper primary key used when the Between search operation is taking place
	/// </summary>
	public int upperIntPriKey;

	/// <summary>
	/// The integer pattern searched for when OperationType.Contains is used.
	/// </summary>
	public int intInColumnContains;

	/// <summary>
	/// Pefer to int in coloumn contains, this is not used at this time.
	/// </summary>
	public float floatInColumnContains;


	/// <summary>
	/// The int key in table being the Max, you store things off of. This is used for if selected is Equals. When selected Equals it sets the primary key and stores the results into respected array with use of various sub functions
	/// This is normally private and we are showing it here so you can see what it is being changed to in the inspection. Set it in inspection to see what it will be changed to. after it happens
	/// </summary>
	public int intKeyInTable;





	/// <summary>
	/// The GUI next button rect.
	/// </summary>
	private Rect nextButtonRect;

	/// <summary>
	/// The GUI last name button rect.
	/// </summary>
	private Rect lastNameButtonRect;

	/// <summary>
	/// The GUI text field rect.
	/// </summary>
	private Rect textFieldRect;

	/// <summary>
	/// GUI last name field rect.
	/// </summary>
	private Rect lastNameFieldRect;

	/// <summary>
	/// The grid rect which lies underneath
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
	/// The select grid int.
	/// </summary>
	private int selectedCell;

	/// <summary>
	/// Used return in select grid if they are already clicked from updating once, they dont have to update again.
	/// </summary>
	private bool editInProgress;

	/// <summary>
	/// The scroll position used to navigate select grid
	/// </summary>
	private Vector2 scrollPosition;

	/// <summary>
	/// Start and in Starts it has a lot of the logic in which you might want to look into.
	/// </summary>
	void Start ()
	{

		// Nulled before the lookups so no array from an earlier run survives if a lookup yields
		// nothing.
		arrayOfGuiInt = null;


		arrayOfInt = null;
		arrayOfFloat = null;

		arrayOfIntKey = null;
		arrayOfFloatKey = null;

		// The int and float columns are resolved separately; both must exist before
		// AllSearchOperations runs.
		rowOfInt = UniDDatabaseCs.GetColumnName (ddatabase, rowNumberOne);
		rowOfFloat = UniDDatabaseCs.GetColumnName (ddatabase, rowNumberTwo);
		
		AllSearchOperations ();

		
		nextButtonRect = new Rect (700, 10, 200, 50);
		lastNameButtonRect = new Rect (700, 70, 200, 50);

		textFieldRect = new Rect (100, 10, 400, 50);
		lastNameFieldRect = new Rect (100, 70, 400, 50);

		gridRect = new Rect (150, 150, 500, 700);

		userInputInt = "";
		userInputFloat = "";
		selectedCell = -1;
		
		editInProgress = false;

	}

	/// <summary>
	/// Get the array of int row just like you do in EzTextUpdate.cs which you may have gone through.
	/// </summary>
	private void AllSearchOperations ()
	{
		if (searchOperation.ToString () == "All") {
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumn (ddatabase, rowOfInt);
			arrayOfIntKey = UniDDatabaseCs.GetArrayOfDdKeyInColumn (ddatabase, rowOfInt);

			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumn (ddatabase, rowOfFloat);
			arrayOfFloatKey = UniDDatabaseCs.GetArrayOfDdKeyInColumn (ddatabase, rowOfFloat);
		} else if (searchOperation.ToString () == "Contains") {
			// The int pattern picks the rows, and the floats are read from those rows, so both
			// lists pair up.
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumnByPattern (ddatabase, rowOfInt, searchOperation, intInColumnContains);
			arrayOfIntKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern (ddatabase, rowOfInt, searchOperation, intInColumnContains);
		
			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumnByDdKey (ddatabase, rowOfFloat, arrayOfIntKey);
			arrayOfFloatKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByDdKey (ddatabase, rowOfFloat, arrayOfIntKey);
		} else if (searchOperation.ToString () == "Between") {
			// Between uses the ByKey lookups for values with two bounds, while keys use the
			// BetweenKey lookups; the two must return rows in the same order.
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumnByKey (ddatabase, rowOfInt, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfIntKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey (ddatabase, rowOfInt, searchOperation, lowerIntPriKey, upperIntPriKey);
			
			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumnByKey (ddatabase, rowOfFloat, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfFloatKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey (ddatabase, rowOfFloat, searchOperation, lowerIntPriKey, upperIntPriKey);
		} else {
			// Every comparison other than All, Contains and Between is searched against
			// intKeyInTable.
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumnByKey (ddatabase, rowOfInt, searchOperation, intKeyInTable);
			arrayOfIntKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey (ddatabase, rowOfInt, searchOperation, intKeyInTable);
			
			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumnByKey (ddatabase, rowOfFloat, searchOperation, intKeyInTable);
			arrayOfFloatKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey (ddatabase, rowOfFloat, searchOperation, intKeyInTable);
		}
	}


	/// <summary>
	/// Raises the G UI event.
	/// </summary>
	void OnGUI ()
	{
		//Visual Related.
		GUILayout.BeginArea (gridRect);
		
		scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width (100f), GUILayout.Height (100f));
		
		// Converting each frame costs an allocation per repaint but keeps the labels in step after
		// every reload.
		arrayOfGuiInt = DDatabaseHelperFunctionsCs.arrayOfIntToArrayGuicontent (arrayOfInt);
		
		int pickedCell = GUILayout.SelectionGrid (selectedCell, arrayOfGuiInt, 1);
		// Another pick seeds the fields afresh from its own row.
		editInProgress &= pickedCell == selectedCell;
		selectedCell = pickedCell;
		GUILayout.EndScrollView ();
	
		GUILayout.EndArea ();

		//Visual Related.
		//Update GUI.

		if (selectedCell >= 0) {

			// Both fields are seeded from the table only once per selection so typing in them is
			// not overwritten on the next repaint.
			if (!editInProgress) {

				//there are two new texts on the bottom that take the place of our text above respected firstNameGUI and lastNameGUI sections.

				if (selectedCell < arrayOfInt.Length) {
					userInputInt = arrayOfInt [selectedCell].ToString ();
				}
				
				if (selectedCell < arrayOfFloat.Length) {
					userInputFloat = arrayOfFloat [selectedCell].ToString ();
				}
				
				editInProgress = true;

			} //End of check of edit in progress

			
			if (selectedCell < arrayOfInt.Length) {

				//Visual Related.
				userInputInt = GUI.TextField (textFieldRect, userInputInt);
				if (GUI.Button (nextButtonRect, "Update Int")) {
					// Empty or non-numeric text such as "" or "1.5", or a value past the int range, is
					// refused as a failed update.
					int conInt;
					
					
					string tempPrimKey = arrayOfIntKey [selectedCell];
					if (int.TryParse (userInputInt, out conInt) && UniDDatabaseCs.UpdateCell (ddatabase, tempPrimKey, conInt)) {
						
						// Clearing the selection before reloading makes the next pick read fresh
						// values.
						selectedCell = -1;
						editInProgress = false;

						AllSearchOperations ();
					} else {
						Debug.Log ("Could not update the cell.");
					}
				}
			}
						
			
			
			
			// Still checked after an int save in the same frame; selectedCell is then -1 and,
			// being non-negative-guarded only outside, index -1 is never reached because the float
			// button needs a fresh click.
			if (selectedCell < arrayOfFloat.Length) {
				
				//Visual Related.
				userInputFloat = GUI.TextField (lastNameFieldRect, userInputFloat);

				if (GUI.Button (lastNameButtonRect, "Update Float")) {
					
					// Parsing uses the current culture, so the decimal separator the user must
					// type depends on system settings; text that is no number is refused.
					float conFloat;
					
					string tempPrimKey = arrayOfFloatKey [selectedCell];
					if (float.TryParse (userInputFloat, out conFloat) && UniDDatabaseCs.UpdateCell (ddatabase, tempPrimKey, conFloat)) {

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
