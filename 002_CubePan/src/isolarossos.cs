using System;
using UnityEngine;

/// <summary>
/// Shared state of the bone captions: isolar 0 lets them tint the part under the mouse red;
/// moverdetalhes is the detail name of the last part taken as target.
/// </summary>
[Serializable]
public class isolarossos : MonoBehaviour
{
	[NonSerialized]
	public static int isolar;

	[NonSerialized]
	public static string moverdetalhes;
}
