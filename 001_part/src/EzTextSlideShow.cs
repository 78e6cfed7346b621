using UnityEngine;
using System;
/// <summary>
/// Shows a first and a last name from the same result row, stepping with Next and previous, with
/// on-screen warnings for any column that came back null.
/// </summary>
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

		// These warning buttons take no action when pressed; they only report which column failed
		// to load.
		if(arrayOfGuiFirstName == null)
		{
			GUI.Button(new Rect(0, 0, 200, 200),"FirstName is Null");
		}

		if(arrayOfGuiLastName == null)
		{
			GUI.Button(new Rect(300, 0, 200, 200),"LastName is Null");
		}
		
		// Drawing goes ahead when either column loaded, but the clamping and counter read the
		// first-name array alone.
		if(arrayOfGuiFirstName!=null || arrayOfGuiLastName!=null)
		{
			if(GUI.Button(nextButtonRect, "Next")){
				currentIndex ++;
			}
			else if(GUI.Button(previousButtonRect, "previous")){
				currentIndex --;
			}
			
			if(currentIndex >= 0)
			{
				// A press can push the index one past the end, and this brings it back to the last
				// first name within the same frame.
				if(currentIndex >= (arrayOfGuiFirstName.Length - 1)){
					currentIndex = arrayOfGuiFirstName.Length - 1;
				}
				if(arrayOfGuiFirstName!=null && currentIndex < arrayOfGuiFirstName.Length){
					GUI.Label(firstNameRect, "FirstName[" + currentIndex + "]=" +arrayOfGuiFirstName[currentIndex]);
				}

				if(arrayOfGuiLastName!=null && currentIndex < arrayOfGuiLastName.Length){
					GUI.Label(lastNameRect, "LastName[" + currentIndex + "]=" +arrayOfGuiLastName[currentIndex]);
				}
			}else if(currentIndex >= (arrayOfGuiFirstName.Length - 1)){
				currentIndex = arrayOfGuiFirstName.Length - 1;
			}else{
				currentIndex = 0;
			}
			// Shows index over last index, for example "TotalName=3/9" for ten names.
			GUI.Label(totalNamesRect, "TotalName=" + currentIndex.ToString()+ "/"+(arrayOfGuiFirstName.Length - 1).ToString()); 
		}
	}
	void AllSearchOperations()
	{
		if(searchOperation.ToString() == "All")
		{
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumn (this.ddatabase, columnTitleOne);
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumn (this.ddatabase, columnTitleTwo);		
		}
		else if(searchOperation.ToString() == "Contains")
		{
			// The same pattern is matched against both columns, so each array is filtered
			// separately and the two may differ in length or order.
			arrayOfGuiFirstName = UniDDatabaseCs.GetArrayOfTextInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, stringPattern);
			arrayOfGuiLastName = UniDDatabaseCs.GetArrayOfTextInColumnByPattern(this.ddatabase, columnTitleTwo, searchOperation, stringPattern);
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
