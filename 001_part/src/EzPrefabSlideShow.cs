/*
 * Places prefabs from a text-asset table into the scene one at a time. Each Add One click
 * instantiates the row at currentIndex with that row's position and rotation, and each Remove One
 * click destroys objects carrying tagName. Start maps three column numbers to titles and runs
 * AllSearchOperations, which fills the prefab, position and rotation arrays from ddatabase and the
 * names from the second table, ddatabaseChessCubeName. All four arrays are read by the same index,
 * so entry i in each must describe the same object.
 */
using UnityEngine;
using System;
public class EzPrefabSlideShow : MonoBehaviour 
{
	public TextAsset ddatabase;

	public int columnPrefab;
	public string columnTitleOne;
	public GameObject[] arrayOfPrefab;

	public int columnPostion;
	public string columnTitleTwo;
	public Vector3[] arrayOfGuiPostion;

	public int columnRotation;
	public string columnTitleThree;
	public Quaternion[] arrayOfRotation;

	[System.Serializable]
	public enum OperationType
	{
		All, Equals, Contains, Greater, GreaterThanOrEqual, LessThan, LessThanOrEqual, Between
	};
	public OperationType searchOperation;
	
	public int lowerIntPriKey;
	public int upperIntPriKey;
	public string stringPattern;
	public int intKeyInTable;

	public TextAsset ddatabaseChessCubeName;
	public string columnChessNameOne;
	public string[] arrayOfGuiChessCubeName;

	private Rect nextButtonRect;
	private Rect previousButtonRect;

	public string tagName;
	/// <summary>
	/// This field is public, so it shows in the inspector, but Start sets it to 0 after the search.
	/// It counts placed objects and is the index of the next one to place.
	/// </summary>
	public int currentIndex;

	void Start()
	{
		arrayOfPrefab = null;
		arrayOfGuiPostion = null;
		arrayOfRotation = null;

		columnTitleOne = UniDDatabaseCs.GetColumnName (ddatabase, columnPrefab);
		columnTitleTwo = UniDDatabaseCs.GetColumnName (ddatabase, columnPostion);
		columnTitleThree = UniDDatabaseCs.GetColumnName (ddatabase, columnRotation);
	

		previousButtonRect= new Rect (10, 10, 100, 50);
		nextButtonRect= new Rect (700, 10, 100, 50);
		AllSearchOperations ();
		currentIndex = 0;
	}


	void OnGUI()
	{
		
		// The bound is checked after GUI.Button, so the button is drawn even when every prefab has
		// been placed. With three prefabs, clicks place rows 0, 1 and 2, and later clicks do
		// nothing.
		if(GUI.Button(nextButtonRect, "Add One") && currentIndex<arrayOfPrefab.Length)
		{
			InstantiateOnePrefabs(currentIndex, tagName);
			currentIndex ++;
		}
		else if(GUI.Button(previousButtonRect, "Remove One") && currentIndex > 0)
		{
			DestroyOnePrefabsWithTag(tagName);
			currentIndex --;
		}else if (currentIndex>arrayOfPrefab.Length)
		{
			currentIndex=0;			
		}
		
	}

	
	/// <summary>
	/// index must lie within all four arrays. tagName must be a tag defined in the project, because
	/// Unity rejects setting an undefined tag.
	/// </summary>
	public void InstantiateOnePrefabs(int index, string tagName)
	{
		if (arrayOfPrefab !=null && arrayOfGuiPostion !=null && arrayOfRotation !=null )
			{	
				// The tag and name are set on the new instance, which Remove One then finds by its
				// tag.
				GameObject placed = (GameObject)Instantiate(arrayOfPrefab[index], arrayOfGuiPostion[index], arrayOfRotation[index]);
				placed.tag = tagName;
				placed.transform.name = arrayOfGuiChessCubeName[index];
		}
	}

	public void DestroyOnePrefabsWithTag(string tagName)
	{
		if (arrayOfPrefab !=null && arrayOfGuiPostion !=null)
			{
				// The loop runs once per entry in the prefab array, and each pass looks up an
				// object by tagName and hands it to Destroy.
				for (int i =0; i<arrayOfPrefab.Length; i++)
				{
					GameObject tagObj = GameObject.FindWithTag (tagName);
					Destroy(tagObj);
				}
		}
	}
	void AllSearchOperations()
	{
		if(searchOperation.ToString() == "All")
		{
			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabInColumn (this.ddatabase, columnTitleOne);
			arrayOfGuiPostion = UniDDatabaseCs.GetArrayOfPositionInColumn (this.ddatabase, columnTitleTwo);
			arrayOfRotation = UniDDatabaseCs.GetArrayOfRotationInColumn (this.ddatabase, columnTitleThree);
			
			// In All, both tables are read in full and paired by position, so the name table needs
			// its rows in the same order as ddatabase.
			arrayOfGuiChessCubeName = UniDDatabaseCs.GetArrayOfTextInColumn (ddatabaseChessCubeName, columnChessNameOne);
		}
		else if(searchOperation.ToString() == "Contains")
		{
			// The pattern picks rows by their prefab; positions, rotations and names are read from
			// the same rows.
			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabInColumnByPattern (this.ddatabase, columnTitleOne, searchOperation, stringPattern);
			string[] arrayOfPrefabKey = UniDDatabaseCs.GetArrayOfDdKeyInColumnByPattern (this.ddatabase, columnTitleOne, searchOperation, stringPattern);
			arrayOfGuiPostion = UniDDatabaseCs.GetArrayOfPositionInColumnByDdKey (this.ddatabase, columnTitleTwo, arrayOfPrefabKey);
			arrayOfRotation = UniDDatabaseCs.GetArrayOfRotationInColumnByDdKey (this.ddatabase, columnTitleThree, arrayOfPrefabKey);
			
			// The keys matched in ddatabase also select the names in the second table, so both
			// tables must use the same key values.
			arrayOfGuiChessCubeName = UniDDatabaseCs.GetArrayOfTextInColumnByDdKey (ddatabaseChessCubeName, columnChessNameOne, arrayOfPrefabKey);
		}
		else if(searchOperation.ToString() == "Between")
		{
			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabColumnByKey(this.ddatabase, columnTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfGuiPostion = UniDDatabaseCs.GetArrayOfPositionColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, lowerIntPriKey, upperIntPriKey);
			arrayOfRotation = UniDDatabaseCs.GetArrayOfRotationColumnByKey(this.ddatabase, columnTitleThree, searchOperation, lowerIntPriKey, upperIntPriKey);
			
			// The names come from the second table by the same key range, so its keys must line up
			// with those of ddatabase.
			arrayOfGuiChessCubeName = UniDDatabaseCs.GetArrayOfTextInColumnByKey(ddatabaseChessCubeName, columnChessNameOne, searchOperation, lowerIntPriKey, upperIntPriKey);
		}
		else
		{
			arrayOfPrefab = UniDDatabaseCs.GetArrayOfPrefabColumnByKey(this.ddatabase, columnTitleOne, searchOperation, intKeyInTable);
			arrayOfGuiPostion = UniDDatabaseCs.GetArrayOfPositionColumnByKey(this.ddatabase, columnTitleTwo, searchOperation, intKeyInTable);
			arrayOfRotation = UniDDatabaseCs.GetArrayOfRotationColumnByKey(this.ddatabase, columnTitleThree, searchOperation, intKeyInTable);
			
			arrayOfGuiChessCubeName = UniDDatabaseCs.GetArrayOfTextInColumnByKey(ddatabaseChessCubeName, columnChessNameOne, searchOperation, intKeyInTable);
		}

	}
}
