/*
 * Draws the static string cu as a label at the bottom centre on every GUI pass.
 */
using UnityEngine;
using System;

[Serializable]
public class display : MonoBehaviour
{
    [NonSerialized]
    public static string cu = "";

    public void OnGUI() {
        GUI.Label(new Rect(Screen.width / 2, Screen.height - 30, 300, 30), cu);
    }

    public void Main()
    {
    }
}
