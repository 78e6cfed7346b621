/*
 * Adds an empty Main method to the partial searchV2 MonoBehaviour.
 */
using UnityEngine;

public partial class searchV2 : MonoBehaviour
{
    public void Main()
    {
    }
}
