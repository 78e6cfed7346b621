/*
 * Declares an empty MonoBehaviour whose only member, Main, does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class AlphabetPrefabAssetbundle : MonoBehaviour
{
    public void Main()
    {
    }
}
