/*
 * Sets the render queue of shared materials once at Awake, on this object's renderer or, with
 * applyToChildren ticked, on each direct child's renderer instead.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour {
	public bool applyToChildren;
	public int queue = 3000;
	
	void Awake() {
		if (!GetComponent<Renderer>() || !GetComponent<Renderer>().sharedMaterial || applyToChildren) {
			
			if(applyToChildren)
			{
				// Enumerating the transform visits direct children only, so grandchildren keep
				// their queue; a child with no renderer or material is passed over.
				foreach(Transform t in transform){
					if(t.GetComponent<Renderer>() && t.GetComponent<Renderer>().sharedMaterial)
						t.GetComponent<Renderer>().sharedMaterial.renderQueue = queue;
				}
			}else{
				print("No renderer found on this GameObject. Check the applyToChildren box to apply settings to children "+gameObject.name);
			}
			
		} else {
			GetComponent<Renderer>().sharedMaterial.renderQueue = queue;
		}
	}
}
