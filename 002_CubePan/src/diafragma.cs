/*
 * Every frame sets the renderer's main texture to Certo when it differs, and sets the _BumpMap
 * slot to normal unconditionally.
 */
using System;

[Serializable]
public class diafragma : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture Certo;
	public UnityEngine.Texture normal;

	public virtual void Update()
	{
		if (GetComponent<UnityEngine.Renderer>().material.mainTexture != Certo)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = Certo;
		}
		GetComponent<UnityEngine.Renderer>().material.SetTexture("_BumpMap", normal);
	}

	public virtual void Main()
	{
	}
}
