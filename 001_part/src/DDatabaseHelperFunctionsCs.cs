/*
 * Small helpers for the demo components' GUI.
 */
using UnityEngine;

public class DDatabaseHelperFunctionsCs {

	/// <summary>
	/// One GUIContent a number, its text the number, for a SelectionGrid of ints.
	/// </summary>
	public static GUIContent[] arrayOfIntToArrayGuicontent(int[] arrayOfInt)
	{
		GUIContent[] arrayOfGuiContent = new GUIContent[arrayOfInt.Length];
		for(int i = 0; i < arrayOfInt.Length; i++)
			arrayOfGuiContent[i] = new GUIContent(arrayOfInt[i].ToString());
		return arrayOfGuiContent;
	}
}
