using UnityEngine;

/// <summary>
/// This Script assumes you already have a database and just want to edit or access the database that is in use.
/// </summary>
public class EzBoolUpdate : MonoBehaviour
{
	/// <summary>
	/// Each script declares its own OperationType, so the value passed to UniDDatabaseCs is this
	/// nested enum and only its name is compared in AllSearchOperations.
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
	/// The main bool row number one.
	/// </summary>
	public int rowNumberOne;

	/// <summary>
	/// The name of the rowBool which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string rowBool;

	/// <summary>
	/// The whole array of bool in rowBool.
	/// </summary>
	public bool[] arrayOfBool;

	/// <summary>
	/// All keys in rowBool
	/// </summary>
	public string[] arrayOfBoolKey;


	/// <summary>
	/// The row number two in the Dff Table
	/// </summary>
	public int rowNumberTwo;

	/// <summary>
	/// The row label for the label used in select grid which is gotten from GetColumnName function in UniDDatabaseCs .cs file
	/// </summary>
	public string rowLevels;

	/// <summary>
	/// The array of GUI levels
	/// </summary>
	public string[] arrayOfGuiLevels;





	/// <summary>
	/// The current operation type.
	/// </summary>
	public OperationType searchOperation;

	/// <summary>
	/// The index of the field we are currently updating in the array.
	/// </summary>
	private int currentIndex;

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
	/// The integer of the table you want to search for temporarily
	/// </summary>
	public int intKeyInTable;
	
	/// <summary>
	/// The next button rect.
	/// </summary>
	private Rect nextButtonRect;

	/// <summary>
	/// The text field rect.
	/// </summary>
	private Rect textFieldRect;

	/// <summary>
	/// The grid rect.
	/// </summary>
	private Rect gridRect;

	/// <summary>
	/// The button texture.
	/// </summary>
	public Texture2D ButtonTexture;

	/// <summary>
	/// The user input bool that the user updates and then this gets added into the Dd database.
	/// </summary>
	private bool userInputBool;

	/// <summary>
	/// The integer we update in select grid
	/// </summary>
	private int selectedCell;
	
	/// <summary>
	/// if we able to run through this once because this is updating the GUI, it makes sure we are able
	/// to only have to update one time per new selected level in selection grid
	/// </summary>
	private bool editInProgress;

	/// <summary>
	/// The scroll position of our select grid. Used for scrolling the select grid
	/// </summary>
	private Vector2 scrollPosition;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start ()
	{
		// Clearing the arrays first means a failed lookup leaves them null, and OnGUI then draws
		// nothing and logs instead of reading stale data.
		arrayOfBool = null;
		arrayOfBoolKey = null;

		// Both column names must be resolved before AllSearchOperations runs, because every lookup
		// below is keyed by them.
		rowBool = UniDDatabaseCs.GetColumnName (ddatabase, rowNumberOne);

		rowLevels = UniDDatabaseCs.GetColumnName (ddatabase, rowNumberTwo);
		
		// Filled once here and again after each successful save, so the picker always lists what
		// the table now holds.
		AllSearchOperations ();

		
		nextButtonRect = new Rect (700, 10, 200, 50);

		textFieldRect = new Rect (100, 10, 400, 50);

		gridRect = new Rect (150, 150, 500, 700);

		userInputBool = false;
		selectedCell = -1;

		editInProgress = false;
	}

	/// <summary>
	/// Alls the search operations.
	/// Fills the bool, key and level arrays according to the current search operation:
	/// * All returns every entry
	/// * Contains returns the entries that contain the pattern given in stringPattern
	/// * Between returns the entries between lowerIntPriKey and upperIntPriKey
	/// * Every other type compares against intKeyInTable
	/// </summary>
	private void AllSearchOperations ()
	{
		// Dispatch is by the enum name, so renaming a member silently sends it to the final
		// branch, which searches by intKeyInTable.
		if (searchOperation.ToString () == "All") {
			arrayOfBool = UniDDatabaseCs.GetArrayOfBoolInColumn (ddatabase, rowBool);
			arrayOfBoolKey = UniDDatabaseCs.GetArrayOfDdKeyInColumn (ddatabase, rowBool);

			arrayOfGuiLevels = UniDDatabaseCs.GetArrayOfTextInColumn (ddatabase, rowLevels);
		} else if (searchOperation.ToString () == "Contains") {
			arrayOfBool = UniDDatabaseCs.GetArrayOfBoolInColumnByPattern (ddatabase, rowBool, searchOperation, stringPattern);
			arrayOfBoolKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern (ddatabase, rowBool, searchOperation, stringPattern);

			// The levels are read from the rows whose bool matched, so labels and keys pair up.
			arrayOfGuiLevels = UniDDatabaseCs.GetArrayOfTextInColumnByDdKey (ddatabase, rowLevels, arrayOfBoolKey);
		} else if (searchOperation.ToString () == "Between") {
			arrayOfBool = UniDDatabaseCs.GetArrayOfBoolInColumnBetweenKey (ddatabase, rowBool, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfBoolKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnBetweenKey (ddatabase, rowBool, searchOperation, lowerIntPriKey, upperIntPriKey);

			arrayOfGuiLevels = UniDDatabaseCs.GetArrayOfTextInColumnBetweenKey (ddatabase, rowLevels, searchOperation, lowerIntPriKey, upperIntPriKey);
		} else {
			// Equals, Greater and the other comparisons all land here, and the operation itself is
			// passed through so the lookup can tell them apart.
			arrayOfBool = UniDDatabaseCs.GetArrayOfBoolInColumnByKey (ddatabase, rowBool, searchOperation, intKeyInTable);
			arrayOfBoolKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByKey (ddatabase, rowBool, searchOperation, intKeyInTable);

			arrayOfGuiLevels = UniDDatabaseCs.GetArrayOfTextInColumnByKey (ddatabase, rowLevels, searchOperation, intKeyInTable);


		}
	}


	/// <summary>
	/// Raises the G UI event.
	/// </summary>
	void OnGUI ()
	{
		//check if they are not null.
		if (arrayOfGuiLevels != null && arrayOfBool != null) {

			GUILayout.BeginArea (gridRect);
			
			// The scroll view is fixed at 100 by 100 inside gridRect, so longer lists must be
			// scrolled rather than growing the area.
			scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width (100f), GUILayout.Height (100f));
			int pickedCell = GUILayout.SelectionGrid (selectedCell, arrayOfGuiLevels, 1);
			// Another pick seeds the toggle afresh from its own row.
			editInProgress &= pickedCell == selectedCell;
			selectedCell = pickedCell;
			GUILayout.EndScrollView ();

			GUILayout.EndArea ();

			// A selectedCell of -1 means nothing is picked; the grid returns the clicked index
			// otherwise.
			if (selectedCell >= 0) {
				// The toggle is seeded from the table only once per selection; without this guard
				// every repaint would overwrite the user's change with the stored value.
				if (!editInProgress) {
					// The bool and label arrays come from separate lookups and may differ in
					// length, so each index is checked against the array it reads.
					if (selectedCell < arrayOfBool.Length) {
						userInputBool = arrayOfBool [selectedCell];
					}

					editInProgress = true;
				}

				if (selectedCell < arrayOfGuiLevels.Length) {
					userInputBool = GUI.Toggle (textFieldRect,userInputBool, arrayOfGuiLevels [selectedCell].ToString());

					if (GUI.Button (nextButtonRect, "Update Level")) {
						// Assumes arrayOfBoolKey lines up with arrayOfGuiLevels index for index;
						// the key is read without its own length check.
						string tempPrimKey = arrayOfBoolKey [selectedCell];
						if (UniDDatabaseCs.UpdateCell (ddatabase, tempPrimKey, userInputBool)) {

							// This label is drawn only in the frame the button is pressed, so it
							// shows for a single frame.
							GUI.Label (new Rect (300, 100, 500, 200), "Update worked fine");
							// Resetting to -1 and clearing editInProgress before reloading lets
							// the next selection seed the toggle afresh from the new data.
							selectedCell = -1;
							editInProgress = false;

							AllSearchOperations ();
						} else {
							GUI.Label (new Rect (300, 100, 500, 200), "Update Fucked up");
						}
					}
				}


				
			}
		} else {
			Debug.Log ("arrayOfGuiLevels is Null");
		}
	}


		
}
