/*
 * Averages timeScale divided by deltaTime over each updateInterval, then shows the result in the
 * GUIText and stores it in the statics co and framerate2, the latter truncated.
 */
using System;

[Serializable]
public class framerate : UnityEngine.MonoBehaviour
{
	public float updateInterval = 0.5f;

	private float accum;

	private int frames;

	private float timeleft;

	[NonSerialized]
	public static float co;

	[NonSerialized]
	public static int framerate2;

	public virtual void Start()
	{
		if (!GetComponent<UnityEngine.GUIText>())
		{
			UnityEngine.MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}

	public virtual void Update()
	{
		timeleft -= UnityEngine.Time.deltaTime;
		accum += (UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime);
		frames++;
		// At timeScale 1 and deltaTime 1/60, thirty frames use up 0.5 seconds, giving 1800 / 30 =
		// 60.
		if (!(timeleft > 0f))
		{
			GetComponent<UnityEngine.GUIText>().text = "Framerate:" + (accum / frames).ToString("f2");
			framerate2 = (int)(accum / frames);
			co = (accum / frames);
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}

	public virtual void Main()
	{
	}
}
