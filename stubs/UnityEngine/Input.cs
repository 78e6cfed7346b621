// A plain stand-in for the Unity engine (not the engine), with only what the project's scripts call:
// Input (keys, mouse button 0, mouse axes, touches) as fed through Host, Time and Screen.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Edges (down / up) last one frame; the caller's input is taken at the start of each frame,
	/// one change per key and per mouse button a frame.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static readonly List<(KeyCode key, bool down)> keyQueue = new List<(KeyCode, bool)>();
		internal static readonly List<bool> mouseQueue = new List<bool>();
		internal static Vector3 hostMouse;
		internal static float scrollQueued;
		internal static Vector2[] hostTouches = new Vector2[0];
		static Vector2[] lastTouches = new Vector2[0];
		static Touch[] current = new Touch[0];
		static bool mouseHeld, mouseDown, mouseUp;
		static Vector3 mouse, lastMouse;
		static float scroll;

		internal static void BeginFrame()
		{
			down.Clear(); up.Clear();
			var changed = new HashSet<KeyCode>();
			while (keyQueue.Count > 0 && changed.Add(keyQueue[0].key))
			{
				var (k, d) = keyQueue[0];
				keyQueue.RemoveAt(0);
				if (d ? held.Add(k) : held.Remove(k)) (d ? down : up).Add(k);
			}
			mouseDown = mouseUp = false;
			if (mouseQueue.Count > 0)
			{
				bool d = mouseQueue[0];
				mouseQueue.RemoveAt(0);
				if (d != mouseHeld) { mouseHeld = d; mouseDown = d; mouseUp = !d; }
			}
			lastMouse = mouse; mouse = hostMouse;
			scroll = scrollQueued; scrollQueued = 0;
			// Touch i is finger i: Began when new, Moved or Stationary after, Ended for one frame once gone.
			var list = new List<Touch>();
			for (int i = 0; i < hostTouches.Length; i++)
			{
				bool had = i < lastTouches.Length;
				var delta = had ? hostTouches[i] - lastTouches[i] : Vector2.zero;
				list.Add(new Touch { fingerId = i, position = hostTouches[i], deltaPosition = delta, phase = !had ? TouchPhase.Began : delta.sqrMagnitude > 0 ? TouchPhase.Moved : TouchPhase.Stationary });
			}
			for (int i = hostTouches.Length; i < lastTouches.Length; i++)
				list.Add(new Touch { fingerId = i, position = lastTouches[i], phase = TouchPhase.Ended });
			lastTouches = hostTouches;
			current = list.ToArray();
		}

		internal static void Reset()
		{
			held.Clear(); down.Clear(); up.Clear(); keyQueue.Clear(); mouseQueue.Clear();
			mouseHeld = mouseDown = mouseUp = false;
			hostMouse = mouse = lastMouse = Vector3.zero;
			scroll = scrollQueued = 0;
			hostTouches = lastTouches = new Vector2[0];
			current = new Touch[0];
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		/// <summary>Screen pixels, bottom-left origin.</summary>
		public static Vector3 mousePosition => mouse;

		/// <summary>"Mouse X" / "Mouse Y": the mouse's move since the last frame / 10; "Mouse ScrollWheel".</summary>
		public static float GetAxis(string axisName) =>
			axisName == "Mouse X" ? (mouse.x - lastMouse.x) * 0.1f :
			axisName == "Mouse Y" ? (mouse.y - lastMouse.y) * 0.1f :
			axisName == "Mouse ScrollWheel" ? scroll : 0;

		public static int touchCount => current.Length;
		public static Touch[] touches => current.ToArray();
		public static Touch GetTouch(int index) => current[index];
	}

	public static class Time
	{
		static double now;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; private set; }

		internal static void Advance(float hostDelta)
		{
			frameCount++;
			deltaTime = hostDelta * timeScale;
			now += deltaTime;
			time = (float)now;
		}

		internal static void Reset() { now = 0; time = deltaTime = 0; timeScale = 1; frameCount = 0; }
	}

	public static class Screen
	{
		public static int width => Host.ScreenWidth;
		public static int height => Host.ScreenHeight;
	}
}
