/*
 * Keeps its GameObject across scene loads and destroys it once the scene with index 3 is loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class dontDestroy : MonoBehaviour
{
    public void Update() {
        DontDestroyOnLoad(this.gameObject);
        if (Application.loadedLevel == 3) {
            Destroy(this.gameObject);
        }
    }

    public void Main()
    {
    }
}
