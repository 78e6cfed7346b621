/*
 * Shows an int column and a float column from a text-asset table side by side, stepping through
 * rows with Next and previous buttons. Start maps the two column numbers to titles, then
 * AllSearchOperations fills both arrays by searchOperation, and OnGUI pages through them with
 * currentIndex. Only the int array gates drawing and sets the bounds. The float array is shown at
 * the same index when it reaches that far.
 */
using UnityEngine;
using System;
public class EzNumbersSlideShow : MonoBehaviour 
{
	public TextAsset ddatabase;

	public int columnInt;
	public string columnTitleOne;
	public int[] arrayOfInt;

	public int columnFloat;
	public string columnTitleTwo;
	public float[] arrayOfFloat;


	[System.Serializable]
	public enum OperationType
	{
		All, Equals, Contains, Greater, GreaterThanOrEqual, LessThan, LessThanOrEqual, Between
	};
	
	public OperationType searchOperation;
	private int currentIndex;

	public int lowerIntPriKey;
	public int upperIntPriKey;
	public int intInColumnContains;
	public float floatInColumnContains;
	
	public int intKeyInTable;

	private Rect firstNameRect;
	private Rect lastNameRect;

	private Rect nextButtonRect;
	private Rect textureNumberRect;
	private Rect previousButtonRect;
	void Start()
	{
		arrayOfInt = null;
		arrayOfFloat = null;

		columnTitleOne = UniDDatabaseCs.GetColumnName (ddatabase, columnInt);
		columnTitleTwo = UniDDatabaseCs.GetColumnName (ddatabase, columnFloat);

		firstNameRect = new Rect ( 250, 20, Screen.width, Screen.height);
		lastNameRect = new Rect ( 250, 50, Screen.width, Screen.height);
		textureNumberRect = new Rect (700, 70, 100, 100);
		previousButtonRect= new Rect (10, 10, 100, 50);
		nextButtonRect= new Rect (700, 10, 100, 50);
		currentIndex = 0;
		AllSearchOperations ();
	}

	void OnGUI()
	{		
		// Nothing is drawn, not even the buttons, until the int search returns an array; a loaded
		// float column alone shows nothing.
		if(arrayOfInt!=null)
		{
			if(GUI.Button(nextButtonRect, "Next")){
				currentIndex ++;
			}
			else if(GUI.Button(previousButtonRect, "previous")){
				currentIndex --;
			}

			if(currentIndex >= 0)
			{
				// Clamping happens before the labels, so the label always reads a valid int index, 0
				// when no int was found, and the float label guards its own length.
				if(currentIndex >= (arrayOfInt.Length - 1)){
					currentIndex = Math.Max(arrayOfInt.Length - 1, 0);
				}
				if(arrayOfInt!=null && currentIndex < arrayOfInt.Length){
					GUI.Label(firstNameRect, "IntInput="+arrayOfInt[currentIndex]);
				}
				
				if(arrayOfFloat!=null && currentIndex < arrayOfFloat.Length){
					GUI.Label(lastNameRect, "FlotInput="+arrayOfFloat[currentIndex]);
				}
			}else if(currentIndex >= (arrayOfInt.Length - 1)){
				currentIndex = arrayOfInt.Length - 1;
			}else{
				currentIndex = 0;
			}
			GUI.Label(textureNumberRect, currentIndex.ToString()+ "/"+(arrayOfInt.Length - 1).ToString()); 
		}
	}
	void AllSearchOperations()
	{
		if(searchOperation.ToString() == "All")
		{
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumn (this.ddatabase, columnTitleOne);
			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumn (this.ddatabase, columnTitleTwo);
		}
		else if(searchOperation.ToString() == "Contains")
		{
			// Each column is filtered by its own value, int by intInColumnContains and float by
			// floatInColumnContains. The two arrays can therefore differ in length, and index i
			// need not be the same row in both.
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumnByPattern(this.ddatabase, columnTitleOne, searchOperation, intInColumnContains);
			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumnByPattern(this.ddatabase, columnTitleTwo, searchOperation, floatInColumnContains);
		}
		else if(searchOperation.ToString() == "Between")
		{
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, lowerIntPriKey, upperIntPriKey);
		}
		else
		{
			// Equals, Greater, GreaterThanOrEqual, LessThan and LessThanOrEqual all land here and
			// compare against the single key intKeyInTable.
			arrayOfInt = UniDDatabaseCs.GetArrayOfIntInColumnByKey(this.ddatabase, columnTitleOne, searchOperation, intKeyInTable);
			arrayOfFloat = UniDDatabaseCs.GetArrayOfFloatInColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, intKeyInTable);
		}
	}
}
