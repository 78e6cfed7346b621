/*
 * The table database that the demo components read and write. A table is a TextAsset: one line a
 * row, cells separated by tabs, the first line the column names. Column 0 holds the row's int
 * primary key, column 1 the database group name, column 2 the database name; the data columns start
 * at 3. Every call but GetColumnName takes a column by its name, and an operation by its enum
 * member's name, so each script's own OperationType works. Edits go to a working copy of the table
 * under Application.persistentDataPath, which is read from then on, also after a restart, until
 * ResetDdatabaseToFactoryDefault puts the TextAsset's own text back.
 * A cell's key, as the update calls take it, names its row's key and its column: "3:FirstName".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class UniDDatabaseCs : MonoBehaviour {

	//1. The table and its working copy

	private static string WorkingCopyPath(TextAsset ddatabase)
	{
		return Path.Combine(Application.persistentDataPath, ddatabase.name + ".txt");
	}

	/// <summary>
	/// The rows of the table, the column names first: the working copy when there is one, else the
	/// TextAsset's own text.
	/// </summary>
	private static List<string[]> ReadTable(TextAsset ddatabase)
	{
		string path = WorkingCopyPath(ddatabase);
		string text = File.Exists(path) ? File.ReadAllText(path) : ddatabase.text;
		List<string[]> rows = new List<string[]>();
		foreach(string line in text.Split('\n'))
		{
			if(line.TrimEnd('\r').Length > 0)
				rows.Add(line.TrimEnd('\r').Split('\t'));
		}
		return rows;
	}

	private static void WriteTable(TextAsset ddatabase, List<string[]> rows)
	{
		List<string> lines = new List<string>();
		foreach(string[] row in rows)
			lines.Add(string.Join("\t", row));
		File.WriteAllText(WorkingCopyPath(ddatabase), string.Join("\n", lines.ToArray()) + "\n");
	}

	/// <summary>
	/// The name of column number columnNumber, or null when the table has no such column.
	/// </summary>
	public static string GetColumnName(TextAsset ddatabase, int columnNumber)
	{
		string[] names = ReadTable(ddatabase)[0];
		return columnNumber >= 0 && columnNumber < names.Length ? names[columnNumber] : null;
	}

	public static void ResetDdatabaseToFactoryDefault(TextAsset ddatabase)
	{
		File.Delete(WorkingCopyPath(ddatabase));
	}


	//2. Searching

	/// <summary>
	/// The rows the operation picks, in file order, as pairs of the cell's key and its text in
	/// columnName; null when the table has no such column. Contains matches the cell's text, every
	/// other operation the row's key: Between from lowerKey to upperKey, both included, the
	/// comparisons against lowerKey.
	/// </summary>
	private static List<string[]> Search(TextAsset ddatabase, string columnName, string operation, string pattern, int lowerKey, int upperKey)
	{
		List<string[]> rows = ReadTable(ddatabase);
		int column = Array.IndexOf(rows[0], columnName);
		if(column < 0)
			return null;

		List<string[]> found = new List<string[]>();
		for(int r = 1; r < rows.Count; r++)
		{
			int key = int.Parse(rows[r][0], CultureInfo.InvariantCulture);
			string cell = column < rows[r].Length ? rows[r][column] : "";
			bool picked = false;
			switch(operation)
			{
				case "All": picked = true; break;
				case "Contains": picked = cell.Contains(pattern); break;
				case "Between": picked = key >= lowerKey && key <= upperKey; break;
				case "Equals": picked = key == lowerKey; break;
				case "Greater": picked = key > lowerKey; break;
				case "GreaterThanOrEqual": picked = key >= lowerKey; break;
				case "LessThan": picked = key < lowerKey; break;
				case "LessThanOrEqual": picked = key <= lowerKey; break;
			}
			if(picked)
				found.Add(new string[] { rows[r][0] + ":" + columnName, cell });
		}
		return found;
	}

	private static List<string[]> All(TextAsset ddatabase, string columnName)
	{
		return Search(ddatabase, columnName, "All", null, 0, 0);
	}

	/// <summary>
	/// The rows that ddKeys name, in their order, by the row's key alone, so the keys that one column's
	/// search gave read the same rows of another column, or of another table; null as Search is.
	/// </summary>
	private static List<string[]> ByDdKeys(TextAsset ddatabase, string columnName, string[] ddKeys)
	{
		List<string[]> all = All(ddatabase, columnName);
		if(all == null || ddKeys == null)
			return null;
		List<string[]> found = new List<string[]>();
		foreach(string ddKey in ddKeys)
			found.AddRange(all.FindAll(cell => cell[0].Split(':')[0] == ddKey.Split(':')[0]));
		return found;
	}

	/// <summary>
	/// A number pattern is matched by its text, 3.5f as "3.5".
	/// </summary>
	private static List<string[]> ByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, object pattern)
	{
		return Search(ddatabase, columnName, searchOperation.ToString(), Convert.ToString(pattern, CultureInfo.InvariantCulture), 0, 0);
	}

	private static List<string[]> ByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerKey, int upperKey)
	{
		return Search(ddatabase, columnName, searchOperation.ToString(), null, lowerKey, upperKey);
	}

	/// <summary>
	/// Each found cell turned into T: its key when part is 0, else its text parsed.
	/// </summary>
	private static T[] Cells<T>(List<string[]> found, int part, Func<string, T> parse)
	{
		if(found == null)
			return null;
		T[] cells = new T[found.Count];
		for(int i = 0; i < cells.Length; i++)
			cells[i] = parse(found[i][part]);
		return cells;
	}

	private static string[] Texts(List<string[]> found) { return Cells(found, 1, s => s); }

	private static string[] Keys(List<string[]> found) { return Cells(found, 0, s => s); }

	private static int[] Ints(List<string[]> found) { return Cells(found, 1, s => int.Parse(s, CultureInfo.InvariantCulture)); }

	private static float[] Floats(List<string[]> found) { return Cells(found, 1, s => float.Parse(s, CultureInfo.InvariantCulture)); }

	private static bool[] Bools(List<string[]> found) { return Cells(found, 1, s => bool.Parse(s)); }

	private static Texture2D[] Textures(List<string[]> found) { return Cells(found, 1, s => Resources.Load<Texture2D>(s)); }

	private static AudioClip[] Audios(List<string[]> found) { return Cells(found, 1, s => Resources.Load<AudioClip>(s)); }

	private static GameObject[] Prefabs(List<string[]> found) { return Cells(found, 1, s => Resources.Load<GameObject>(s)); }

	/// <summary>
	/// "x,y,z" as a Vector3.
	/// </summary>
	private static Vector3[] Positions(List<string[]> found)
	{
		return Cells(found, 1, s => {
			string[] xyz = s.Split(',');
			return new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
		});
	}

	/// <summary>
	/// "x,y,z" Euler angles in degrees as a Quaternion.
	/// </summary>
	private static Quaternion[] Rotations(List<string[]> found)
	{
		Vector3[] angles = Positions(found);
		return angles == null ? null : Array.ConvertAll(angles, a => Quaternion.Euler(a.x, a.y, a.z));
	}


	//3. Reading: text, int, float, bool, date and time

	public static string[] GetArrayOfTextInColumn(TextAsset ddatabase, string columnName) { return Texts(All(ddatabase, columnName)); }

	public static string[] GetArrayOfTextInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, string stringPattern) { return Texts(ByPattern(ddatabase, columnName, searchOperation, stringPattern)); }

	public static string[] GetArrayOfTextInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Texts(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static string[] GetArrayOfTextInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Texts(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static string[] GetArrayOfTextInColumnBetweenKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Texts(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static string[] GetArrayOfTextInColumnByDdKey(TextAsset ddatabase, string columnName, string[] ddKeys) { return Texts(ByDdKeys(ddatabase, columnName, ddKeys)); }

	public static int[] GetArrayOfIntInColumn(TextAsset ddatabase, string columnName) { return Ints(All(ddatabase, columnName)); }

	public static int[] GetArrayOfIntInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, int intPattern) { return Ints(ByPattern(ddatabase, columnName, searchOperation, intPattern)); }

	public static int[] GetArrayOfIntInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Ints(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static int[] GetArrayOfIntInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Ints(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static float[] GetArrayOfFloatInColumn(TextAsset ddatabase, string columnName) { return Floats(All(ddatabase, columnName)); }

	public static float[] GetArrayOfFloatInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, float floatPattern) { return Floats(ByPattern(ddatabase, columnName, searchOperation, floatPattern)); }

	public static float[] GetArrayOfFloatInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Floats(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static float[] GetArrayOfFloatInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Floats(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static float[] GetArrayOfFloatInColumnByDdKey(TextAsset ddatabase, string columnName, string[] ddKeys) { return Floats(ByDdKeys(ddatabase, columnName, ddKeys)); }

	public static bool[] GetArrayOfBoolInColumn(TextAsset ddatabase, string columnName) { return Bools(All(ddatabase, columnName)); }

	public static bool[] GetArrayOfBoolInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, string stringPattern) { return Bools(ByPattern(ddatabase, columnName, searchOperation, stringPattern)); }

	public static bool[] GetArrayOfBoolInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Bools(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static bool[] GetArrayOfBoolInColumnBetweenKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Bools(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	/// <summary>
	/// Dates and times come back as the text the table holds.
	/// </summary>
	public static string[] GetArrayOfDateInColumn(TextAsset ddatabase, string columnName) { return Texts(All(ddatabase, columnName)); }

	public static string[] GetArrayOfDateInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, string stringPattern) { return Texts(ByPattern(ddatabase, columnName, searchOperation, stringPattern)); }

	public static string[] GetArrayOfDateInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Texts(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static string[] GetArrayOfDateInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Texts(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static string[] GetArrayOfTimeInColumn(TextAsset ddatabase, string columnName) { return Texts(All(ddatabase, columnName)); }

	public static string[] GetArrayOfTimeInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, string stringPattern) { return Texts(ByPattern(ddatabase, columnName, searchOperation, stringPattern)); }

	public static string[] GetArrayOfTimeInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Texts(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static string[] GetArrayOfTimeInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Texts(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }


	//4. Reading: assets under Resources, positions, rotations and web addresses

	public static Texture2D[] GetArrayOfTextureInColumn(TextAsset ddatabase, string columnName) { return Textures(All(ddatabase, columnName)); }

	public static Texture2D[] GetArrayOfTextureInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, string stringPattern) { return Textures(ByPattern(ddatabase, columnName, searchOperation, stringPattern)); }

	public static Texture2D[] GetArrayOfTextureInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Textures(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static Texture2D[] GetArrayOfTextureInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Textures(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static AudioClip[] GetArrayOfAudioInColumn(TextAsset ddatabase, string columnName) { return Audios(All(ddatabase, columnName)); }

	public static AudioClip[] GetArrayOfAudioInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, string stringPattern) { return Audios(ByPattern(ddatabase, columnName, searchOperation, stringPattern)); }

	public static AudioClip[] GetArrayOfAudioInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Audios(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static AudioClip[] GetArrayOfAudioInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Audios(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static AudioClip[] GetArrayOfAudioInColumnByDdKey(TextAsset ddatabase, string columnName, string[] ddKeys) { return Audios(ByDdKeys(ddatabase, columnName, ddKeys)); }

	public static GameObject[] GetArrayOfPrefabInColumn(TextAsset ddatabase, string columnName) { return Prefabs(All(ddatabase, columnName)); }

	public static GameObject[] GetArrayOfPrefabInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, string stringPattern) { return Prefabs(ByPattern(ddatabase, columnName, searchOperation, stringPattern)); }

	public static GameObject[] GetArrayOfPrefabColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Prefabs(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static GameObject[] GetArrayOfPrefabColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Prefabs(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static GameObject[] GetArrayOfPrefabInColumnByDdKey(TextAsset ddatabase, string columnName, string[] ddKeys) { return Prefabs(ByDdKeys(ddatabase, columnName, ddKeys)); }

	public static Vector3[] GetArrayOfPositionInColumn(TextAsset ddatabase, string columnName) { return Positions(All(ddatabase, columnName)); }

	public static Vector3[] GetArrayOfPositionColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Positions(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static Vector3[] GetArrayOfPositionColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Positions(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static Vector3[] GetArrayOfPositionInColumnByDdKey(TextAsset ddatabase, string columnName, string[] ddKeys) { return Positions(ByDdKeys(ddatabase, columnName, ddKeys)); }

	public static Quaternion[] GetArrayOfRotationInColumn(TextAsset ddatabase, string columnName) { return Rotations(All(ddatabase, columnName)); }

	public static Quaternion[] GetArrayOfRotationColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Rotations(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static Quaternion[] GetArrayOfRotationColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Rotations(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }

	public static Quaternion[] GetArrayOfRotationInColumnByDdKey(TextAsset ddatabase, string columnName, string[] ddKeys) { return Rotations(ByDdKeys(ddatabase, columnName, ddKeys)); }

	public static string[] GetArrayOfWwwAddressInColumn(TextAsset ddatabase, string columnName) { return Texts(All(ddatabase, columnName)); }

	public static string[] GetArrayOfWwwAddressInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Texts(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static string[] GetArrayOfWwwAddressInColumnBetweenKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Texts(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }


	//5. Reading: the keys of the cells, which the update calls take

	public static string[] GetArrayOfDdKeyInColumn(TextAsset ddatabase, string columnName) { return Keys(All(ddatabase, columnName)); }

	/// <summary>
	/// The pattern is a text or a number, as the cells were searched.
	/// </summary>
	public static string[] GetArrayOfDdKeyInColumnByPattern(TextAsset ddatabase, string columnName, Enum searchOperation, object pattern) { return Keys(ByPattern(ddatabase, columnName, searchOperation, pattern)); }

	public static string[] GetArrayOfDdKeyInColumnByKey(TextAsset ddatabase, string columnName, Enum searchOperation, int intKeyInTable) { return Keys(ByKey(ddatabase, columnName, searchOperation, intKeyInTable, intKeyInTable)); }

	public static string[] GetArrayOfDdKeyInColumnBetweenKey(TextAsset ddatabase, string columnName, Enum searchOperation, int lowerIntPriKey, int upperIntPriKey) { return Keys(ByKey(ddatabase, columnName, searchOperation, lowerIntPriKey, upperIntPriKey)); }


	public static string[] GetArrayOfDdKeyInColumnByDdKey(TextAsset ddatabase, string columnName, string[] ddKeys) { return Keys(ByDdKeys(ddatabase, columnName, ddKeys)); }


	//6. Writing

	/// <summary>
	/// Finds the row and column that ddKey names; false when it names no cell.
	/// </summary>
	private static bool FindCell(List<string[]> rows, string ddKey, out int row, out int column)
	{
		row = -1;
		column = -1;
		int colon = ddKey == null ? -1 : ddKey.IndexOf(':');
		if(colon < 0)
			return false;
		column = Array.IndexOf(rows[0], ddKey.Substring(colon + 1));
		for(int r = 1; r < rows.Count; r++)
		{
			if(rows[r][0] == ddKey.Substring(0, colon))
				row = r;
		}
		return row > 0 && column >= 0 && column < rows[row].Length;
	}

	private static bool WriteCell(TextAsset ddatabase, string ddKey, string value)
	{
		List<string[]> rows = ReadTable(ddatabase);
		int row, column;
		if(!FindCell(rows, ddKey, out row, out column))
			return false;
		rows[row][column] = value;
		WriteTable(ddatabase, rows);
		return true;
	}

	/// <summary>
	/// Copies the source cell's text, an asset's name, into the main cell.
	/// </summary>
	private static bool CopyCell(TextAsset main_ddatabase, string mainDdKey, TextAsset ddatabase, string ddKey)
	{
		List<string[]> rows = ReadTable(ddatabase);
		int row, column;
		return FindCell(rows, ddKey, out row, out column) && WriteCell(main_ddatabase, mainDdKey, rows[row][column]);
	}

	public static bool UpdateCell(TextAsset ddatabase, string ddKey, string value) { return WriteCell(ddatabase, ddKey, value); }

	public static bool UpdateCell(TextAsset ddatabase, string ddKey, int value) { return WriteCell(ddatabase, ddKey, value.ToString(CultureInfo.InvariantCulture)); }

	public static bool UpdateCell(TextAsset ddatabase, string ddKey, float value) { return WriteCell(ddatabase, ddKey, value.ToString(CultureInfo.InvariantCulture)); }

	public static bool UpdateCell(TextAsset ddatabase, string ddKey, bool value) { return WriteCell(ddatabase, ddKey, value.ToString()); }

	public static bool UpdateCellTexture(TextAsset main_ddatabase, string mainDdKey, TextAsset ddatabase, string ddKey) { return CopyCell(main_ddatabase, mainDdKey, ddatabase, ddKey); }

	public static bool UpdateCellAudioClip(TextAsset main_ddatabase, string mainDdKey, TextAsset ddatabase, string ddKey) { return CopyCell(main_ddatabase, mainDdKey, ddatabase, ddKey); }

	public static bool UpdateCellPrefab(TextAsset main_ddatabase, string mainDdKey, TextAsset ddatabase, string ddKey) { return CopyCell(main_ddatabase, mainDdKey, ddatabase, ddKey); }


	//7. Web downloads

	/// <summary>
	/// One entry an address, each filled when its download ends, by a coroutine on currentGameObject.
	/// </summary>
	public static Texture[] GetArrayOfWwwTextures(GameObject currentGameObject, string[] arrayOfWwwAddress)
	{
		Texture[] textures = new Texture[arrayOfWwwAddress.Length];
		for(int i = 0; i < arrayOfWwwAddress.Length; i++)
		{
			int index = i;
			currentGameObject.GetComponent<MonoBehaviour>().StartCoroutine(Download(arrayOfWwwAddress[i], www => textures[index] = www.texture));
		}
		return textures;
	}

	public static AudioClip[] GetArrayOfWwwAudioClips(GameObject currentGameObject, string[] arrayOfWwwAddress)
	{
		AudioClip[] audioClips = new AudioClip[arrayOfWwwAddress.Length];
		for(int i = 0; i < arrayOfWwwAddress.Length; i++)
		{
			int index = i;
			currentGameObject.GetComponent<MonoBehaviour>().StartCoroutine(Download(arrayOfWwwAddress[i], www => audioClips[index] = www.GetAudioClip(false)));
		}
		return audioClips;
	}

	private static IEnumerator Download(string wwwAddress, Action<WWW> finished)
	{
		WWW www = new WWW(wwwAddress);
		while(!www.isDone)
			yield return null;
		finished(www);
	}

	/// <summary>
	/// Despite its name, true when the array is there and no entry is still missing, so the caller
	/// draws once every download has ended.
	/// </summary>
	public static bool IsAnyNullTexture(Texture[] arrayOfTextures)
	{
		return arrayOfTextures != null && Array.TrueForAll(arrayOfTextures, t => t != null);
	}

	/// <summary>
	/// As IsAnyNullTexture, for clips.
	/// </summary>
	public static bool IsAnyNullAudioClip(AudioClip[] arrayOfAudioClips)
	{
		return arrayOfAudioClips != null && Array.TrueForAll(arrayOfAudioClips, a => a != null);
	}


	//8. Scene helpers

	/// <summary>
	/// Draws the texture as a GUILayout button of that size; true in the pass it is clicked.
	/// </summary>
	public static bool IsClickedGuilayoutTexture(Texture2D texture, float width, float height)
	{
		return GUILayout.Button(texture, GUILayout.Width(width), GUILayout.Height(height));
	}

	/// <summary>
	/// Places a copy of prefab at position, carrying tagName.
	/// </summary>
	public static void InstantiateOne(GameObject prefab, Vector3 position, string tagName)
	{
		GameObject one = (GameObject)Instantiate(prefab, position, Quaternion.identity);
		one.tag = tagName;
	}

	/// <summary>
	/// Destroys one object carrying tagName.
	/// </summary>
	public static void DestroyOne(string tagName)
	{
		Destroy(GameObject.FindWithTag(tagName));
	}
}
