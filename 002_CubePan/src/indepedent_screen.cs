/*
 * Sets GUI.matrix in Start to scale against an 800 by 600 base, so a 1600-wide screen gives an x
 * factor of 2.
 */
using System;
using UnityEngine;

[Serializable]
public class indepedent_screen : MonoBehaviour
{
    public void Start() {
        var width = Screen.width / 800f;
        var height = Screen.height / 600f;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(width, height, 1));
    }

    public void Main()
    {
    }
}
