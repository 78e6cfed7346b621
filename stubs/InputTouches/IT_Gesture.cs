// Stand-in: a small working replacement for the third-party Input.Touches plug-in, not the plug-in.
// It holds only what the scripts use: IT_Gesture's events and the data they carry. GestureDetector
// (GestureDetector.cs) raises them from the engine's mouse and touches.
using UnityEngine;

/// <summary>A tap: where, and how many in a row (2 for a double tap).</summary>
public class Tap
{
	public Vector2 pos;
	public int count;

	public Tap(Vector2 pos, int count) { this.pos = pos; this.count = count; }
}

/// <summary>One step of a drag: where the finger is, how far it moved since the last step, how many fingers.</summary>
public class DragInfo
{
	public Vector2 pos;
	public Vector2 delta;
	public int fingerCount;

	public DragInfo(Vector2 pos, Vector2 delta, int fingerCount) { this.pos = pos; this.delta = delta; this.fingerCount = fingerCount; }
}

/// <summary>One step of a pinch: how much closer the two fingers came (negative when they spread).</summary>
public class PinchInfo
{
	public float magnitude;

	public PinchInfo(float magnitude) { this.magnitude = magnitude; }
}

public static class IT_Gesture
{
	public delegate void MultiTapHandler(Tap tap);
	public delegate void LongTapHandler(Tap tap);
	public delegate void DraggingStartHandler(DragInfo dragInfo);
	public delegate void DraggingHandler(DragInfo dragInfo);
	public delegate void MFDraggingHandler(DragInfo dragInfo);
	public delegate void PinchHandler(PinchInfo pinfo);

	public static event MultiTapHandler onMultiTapE;
	public static event LongTapHandler onLongTapE;
	public static event DraggingStartHandler onDraggingStartE;
	public static event DraggingHandler onDraggingE;
	public static event MFDraggingHandler onMFDraggingE;
	public static event PinchHandler onPinchE;

	public static void MultiTap(Tap tap) { if (onMultiTapE != null) onMultiTapE(tap); }
	public static void LongTap(Tap tap) { if (onLongTapE != null) onLongTapE(tap); }
	public static void DraggingStart(DragInfo info) { if (onDraggingStartE != null) onDraggingStartE(info); }
	public static void Dragging(DragInfo info) { if (onDraggingE != null) onDraggingE(info); }
	public static void MFDragging(DragInfo info) { if (onMFDraggingE != null) onMFDraggingE(info); }
	public static void Pinch(PinchInfo info) { if (onPinchE != null) onPinchE(info); }
}
