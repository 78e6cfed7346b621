/*
 * Reads a date column and a time column from a text-asset table and pages through them one row at
 * a time with Next and previous buttons. Start turns the two column numbers into titles, then
 * AllSearchOperations fills both arrays with the rows picked by searchOperation. OnGUI only reads
 * those arrays and the shared currentIndex. The titles must be set before the search, since every
 * query names its column by title.
 */
using UnityEngine;
using System;
public class EzDateAndTimeSlideShow : MonoBehaviour 
{
	public TextAsset ddatabase;

	public int columnDate;
	public string columnTitleOne;
	public string[] arrayOfDate;

	public int columnTime;
	public string columnTitleTwo;
	public string[] arrayOfTime;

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

	private Rect dateRect;
	private Rect TimeRect;

	private Rect nextButtonRect;
	private Rect textureNumberRect;
	private Rect previousButtonRect;
	void Start()
	{
		// Any arrays set in the inspector are discarded, so only the search result is shown.
		arrayOfDate = null;
		arrayOfTime = null;

		columnTitleOne = UniDDatabaseCs.GetColumnName (ddatabase, columnDate);
		columnTitleTwo = UniDDatabaseCs.GetColumnName (ddatabase, columnTime);

		dateRect = new Rect ( 250, 20, Screen.width, Screen.height);
		TimeRect = new Rect ( 250, 50, Screen.width, Screen.height);
		textureNumberRect = new Rect (700, 70, 100, 100);
		previousButtonRect= new Rect (10, 10, 100, 50);
		nextButtonRect= new Rect (700, 10, 100, 50);
		currentIndex = 0;
		AllSearchOperations ();
	}

	void OnGUI()
	{
		// The date array's length drives clamping and the counter, or the time array's when the
		// dates are missing.
		if(arrayOfDate!=null || arrayOfTime!=null )
		{
			string[] arrayOfShown = arrayOfDate ?? arrayOfTime;
			// Next is tested first, so one click moves the index by one at most. While Next
			// reports a click, the previous button is not drawn in that pass.
			if(GUI.Button(nextButtonRect, "Next")){
				currentIndex ++;
			}
			else if(GUI.Button(previousButtonRect, "previous")){
				currentIndex --;
			}

			if(currentIndex >= 0)
			{
				if(currentIndex >= (arrayOfShown.Length - 1)){
					currentIndex = Math.Max(arrayOfShown.Length - 1, 0);
				}
				if(arrayOfDate!=null && currentIndex < arrayOfDate.Length){
					GUI.Label(dateRect, "Date[" + currentIndex + "]=" +arrayOfDate[currentIndex]);
				}
				if(arrayOfTime!=null && currentIndex < arrayOfTime.Length){
					GUI.Label(TimeRect, "Time[" + currentIndex + "]=" +arrayOfTime[currentIndex]);
				}
			}
			else if(currentIndex >= (arrayOfShown.Length - 1)){
				currentIndex = arrayOfShown.Length - 1;
			}
			else{
				currentIndex = 0;
			}
			// The counter shows the last index, not the count: five dates read 0/4 at the start
			// and 4/4 at the end, and no rows read 0/-1.
			GUI.Label(textureNumberRect, currentIndex.ToString()+ "/"+(arrayOfShown.Length - 1).ToString()); 
		}
	}
	void AllSearchOperations()
	{
		// The enum name picks the query. All reads every row and Contains matches stringPattern.
		// Between uses lowerIntPriKey and upperIntPriKey, and the other five operations pass the
		// single key intKeyInTable.
		if(searchOperation.ToString() == "All")
		{
			arrayOfDate = UniDDatabaseCs.GetArrayOfDateInColumn (this.ddatabase, columnTitleOne);
			arrayOfTime = UniDDatabaseCs.GetArrayOfTimeInColumn (this.ddatabase, columnTitleTwo);
		}
		else if(searchOperation.ToString() == "Contains")
		{
			arrayOfDate = UniDDatabaseCs.GetArrayOfDateInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, stringPattern);
			// The times are read from the rows whose date matched, so both arrays pair up.
			arrayOfTime = UniDDatabaseCs.GetArrayOfTextInColumnByDdKey(this.ddatabase, columnTitleTwo, UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, stringPattern));
		}
		else if(searchOperation.ToString() == "Between")
		{
			arrayOfDate = UniDDatabaseCs.GetArrayOfDateInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfTime = UniDDatabaseCs.GetArrayOfTimeInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, lowerIntPriKey, upperIntPriKey);
		}
		else
		{
			arrayOfDate = UniDDatabaseCs.GetArrayOfDateInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, intKeyInTable);
			arrayOfTime = UniDDatabaseCs.GetArrayOfTimeInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, intKeyInTable);
		}
	}
}
