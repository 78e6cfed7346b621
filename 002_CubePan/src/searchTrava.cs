/*
 * Enables the plane's collider and renderer while mysearchV2.anatomySearchTerm is non-empty and
 * disables them otherwise.
 */
using System;
using UnityEngine;


[System.Serializable]
public class searchTrava : MonoBehaviour {
	
	public GameObject plano;
	
	void LateUpdate(){
		if(mysearchV2.anatomySearchTerm != string.Empty){
			plano.GetComponent<Collider>().enabled = true;
			plano.GetComponent<Renderer>().enabled = true;
		}else{
			plano.GetComponent<Collider>().enabled = false;
			plano.GetComponent<Renderer>().enabled = false;
		}
	}
	
	
	/// <summary>
	/// Clicks reach this only while the collider is enabled, meaning while a term is set. Clearing
	/// the term stops the next LateUpdate from showing the plane again.
	/// </summary>
	void OnMouseUp(){		
			if(searchV2.search != 1){
			plano.GetComponent<Collider>().enabled = false;
			plano.GetComponent<Renderer>().enabled = false;
			mysearchV2.anatomySearchTerm = string.Empty;
			print ("clicou");
			}
		
	}
	
}
