/*
 * Pages through a first-name column and a last-name column from a text-asset table, showing one
 * row at a time. Start turns the two column numbers into titles, then AllSearchOperations fills
 * both string arrays with the rows picked by searchOperation. OnGUI reads them with the shared
 * currentIndex, which the Next and previous buttons move. When a column fails to load, OnGUI draws
 * a large button naming it, and that button stays on screen while the other column is still paged.
 */
using UnityEngine;
using System;
public class EzTextSlideShow : MonoBehaviour 
{
	public TextAsset ddatabase;

	public int columnFirstName;
	public string columnTitleOne;
	public string[] arrayOfGuiFirstName;

	public int columnLastName;
	public string columnTitleTwo;
	public string[] arrayOfGuiLastName;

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

	private Rect firstNameRect;
	private Rect lastNameRect;

	private Rect nextButtonRect;
	private Rect totalNamesRect;
	private Rect previousButtonRect;

	

	void Start()
	{
		arrayOfGuiFirstName = null;
		arrayOfGuiLastName = null;

		columnTitleOne = UniDDatabaseCs.GetColumnName (ddatabase, columnFirstName);
		columnTitleTwo = UniDDatabaseCs.GetColumnName (ddatabase, columnLastName);
	



		firstNameRect = new Rect ( 10, 70, Screen.width, Screen.height);
		lastNameRect = new Rect ( 10, 90, Screen.width, Screen.height);
		totalNamesRect = new Rect (10, 110, 100, 100);
		previousButtonRect= new Rect (10, 10, 100, 50);
		nextButtonRect= new Rect (10, 140, 140, 50);

		currentIndex = 0;
		AllSearchOperations ();
	}
	
	void OnGUI()
	{

		if(arrayOfGuiFirstName == null)
		{
			// The button serves only as a visible notice, and its click result is ignored.
			GUI.Button(new Rect(0, 0, 200, 200),"FirstName is Null");
		}

		if(arrayOfGuiLastName == null)
		{
			GUI.Button(new Rect(300, 0, 200, 200),"LastName is Null");
		}
		
		// Drawing goes ahead when either column loaded; the clamping and counter read the first-name
		// array, or the last-name array when the first names are missing.
		if(arrayOfGuiFirstName!=null || arrayOfGuiLastName!=null)
		{
			string[] arrayOfGuiName = arrayOfGuiFirstName ?? arrayOfGuiLastName;
			// Next is checked before previous, so one click changes the index by one. Previous
			// sits at the top left above the labels, and Next sits below the counter.
			if(GUI.Button(nextButtonRect, "Next")){
				currentIndex ++;
			}
			else if(GUI.Button(previousButtonRect, "previous")){
				currentIndex --;
			}
			
			if(currentIndex >= 0)
			{
				// A press can push the index one past the end, and this brings it back to the last
				// name within the same frame, and to 0 when no name was found.
				if(currentIndex >= (arrayOfGuiName.Length - 1)){
					currentIndex = Math.Max(arrayOfGuiName.Length - 1, 0);
				}
				if(arrayOfGuiFirstName!=null && currentIndex < arrayOfGuiFirstName.Length){
					GUI.Label(firstNameRect, "FirstName[" + currentIndex + "]=" +arrayOfGuiFirstName[currentIndex]);
				}

				if(arrayOfGuiLastName!=null && currentIndex < arrayOfGuiLastName.Length){
					GUI.Label(lastNameRect, "LastName[" + currentIndex + "]=" +arrayOfGuiLastName[currentIndex]);
				}
			}else if(currentIndex >= (arrayOfGuiName.Length - 1)){
				currentIndex = arrayOfGuiName.Length - 1;
			}else{
				currentIndex = 0;
			}
			// Shows the current and the last index, so ten names read 0/9 through 9/9, and an
			// empty column reads 0/-1.
			GUI.Label(totalNamesRect, "TotalName=" + currentIndex.ToString()+ "/"+(arrayOfGuiName.Length - 1).ToString()); 
		}
	}
	void AllSearchOperations()
	{
		// Start must set both titles before this runs, since each query names its column by title.
		// Between takes lowerIntPriKey and upperIntPriKey, and every operation other than All,
		// Contains and Between takes intKeyInTable.
		if(searchOperation.ToString() == "All")
		{
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumn (this.ddatabase, columnTitleOne);
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumn (this.ddatabase, columnTitleTwo);		
		}
		else if(searchOperation.ToString() == "Contains")
		{
			// The pattern picks rows by their first name, and the last names are read from the same
			// rows, so both arrays pair up.
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, stringPattern);
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumnByDdKey(this.ddatabase, columnTitleTwo, UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, stringPattern));
		}
		else if(searchOperation.ToString() == "Between")
		{
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, lowerIntPriKey, upperIntPriKey);	
		}
		else
		{
			 arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, intKeyInTable);
			 arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, intKeyInTable);
		}
		
	}
}
