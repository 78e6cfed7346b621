/*
 * Each frame after other updates, turns this object toward MouseOrbitPan.mytarget, easing there
 * when smooth is set and snapping otherwise; with no target it does nothing.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {
	
	public float damping;
	
	public bool smooth;
	
	public SmoothLookAt()
	{
		this.damping = 6.0f;
		this.smooth = true;
	}
	
	public virtual void LateUpdate()
	{
		print(MouseOrbitPan.mytarget);
		
		if (MouseOrbitPan.mytarget)
		{
			if (this.smooth)
			{
				var rotation = Quaternion.LookRotation(MouseOrbitPan.mytarget.position - transform.position);
				// The blend fraction is deltaTime times damping, so at 60 fps with damping 6 each
				// frame covers a tenth of the remaining angle.
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, (Time.deltaTime * this.damping));
			}
			else
			{
				this.transform.LookAt(MouseOrbitPan.mytarget);
			}
		}
	}
	
	public virtual void Start()
	{
		if (this.GetComponent<Rigidbody>())
		{
			this.GetComponent<Rigidbody>().freezeRotation = true;
		}
	}
}
