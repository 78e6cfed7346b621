// Stand-in: a small working replacement for the third-party Input.Touches plug-in, not the plug-in.
// The detector reads the engine's mouse (button 0) and touches each frame and raises IT_Gesture's
// events: a tap on release (count 2 when it follows another within doubleTapTime), a long tap
// after longTapTime held still, a drag's start and steps, a two-finger drag and a pinch.
using UnityEngine;

public class GestureDetector : MonoBehaviour
{
	const float dragDistance = 5, longTapTime = 1, doubleTapTime = 0.4f;

	bool pressed, dragging, longTapped, twoFingers;
	Vector2 startPos, lastPos, lastPos2;
	float startTime, lastTapTime = -10;

	void Update()
	{
		int fingers = Input.touchCount;
		bool down = fingers > 0 || Input.GetMouseButton(0);
		Vector2 pos = fingers > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition;
		if (down && !pressed)
		{
			pressed = true; dragging = false; longTapped = false; twoFingers = false;
			startPos = lastPos = pos; startTime = Time.time;
		}
		else if (!down && pressed)
		{
			pressed = false;
			if (!dragging && !longTapped && !twoFingers)
			{
				int count = Time.time - lastTapTime <= doubleTapTime ? 2 : 1;
				lastTapTime = count == 2 ? -10 : Time.time;
				IT_Gesture.MultiTap(new Tap(lastPos, count));
			}
			return;
		}
		if (!pressed) return;
		if (fingers >= 2)
		{
			Vector2 pos2 = Input.GetTouch(1).position;
			if (twoFingers)
			{
				float pinch = (lastPos - lastPos2).magnitude - (pos - pos2).magnitude;
				if (pinch != 0) IT_Gesture.Pinch(new PinchInfo(pinch));
				Vector2 delta = (pos + pos2 - lastPos - lastPos2) / 2;
				if (delta != Vector2.zero) IT_Gesture.MFDragging(new DragInfo((pos + pos2) / 2, delta, 2));
			}
			twoFingers = true;
			lastPos = pos; lastPos2 = pos2;
			return;
		}
		if (twoFingers) { lastPos = pos; return; }
		if (!dragging && (pos - startPos).magnitude >= dragDistance)
		{
			dragging = true;
			IT_Gesture.DraggingStart(new DragInfo(pos, pos - startPos, 1));
			lastPos = startPos;
		}
		if (dragging && pos != lastPos) IT_Gesture.Dragging(new DragInfo(pos, pos - lastPos, 1));
		if (!dragging && !longTapped && Time.time - startTime >= longTapTime)
		{
			longTapped = true;
			IT_Gesture.LongTap(new Tap(pos, 1));
		}
		lastPos = pos;
	}
}
