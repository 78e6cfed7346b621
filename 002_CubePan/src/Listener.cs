using System;
using UnityEngine;

[Serializable]
public class Listener : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnEnable()
    {
        // Subscribing here and unsubscribing the same four handlers in OnDisable means a disabled
        // component receives no gesture events, and the static events stop holding a reference to
        // it.
        IT_Gesture.onMultiTapE += OnTap;
        IT_Gesture.onPinchE += OnPinch;
        IT_Gesture.onDraggingStartE += OnDraggingStart;
        IT_Gesture.onDraggingE += OnDragging;
    }

    public virtual void OnDisable()
    {
        // This must mirror the subscriptions in OnEnable exactly, or a handler stays attached.
        IT_Gesture.onMultiTapE -= OnTap;
        IT_Gesture.onPinchE -= OnPinch;
        IT_Gesture.onDraggingStartE -= OnDraggingStart;
        IT_Gesture.onDraggingE -= OnDragging;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTap(Tap tap)
    {
    }

    public virtual void OnDragging(DragInfo info)
    {
        // The previous position comes from subtracting the delta from the current position, e.g.
        // pos (10,5) and delta (2,1) give (8,4).
        Vector3 oldPos = info.pos - info.delta;
        Debug.Log("user is dragging on screen from " + oldPos + " to " + info.pos);
    }

    public virtual void OnDraggingStart(DragInfo info)
    {
        Debug.Log("A drag event with " + info.fingerCount + " finger(s) has been detected");
    }

    public virtual void OnPinch(PinchInfo pinfo)
    {
    }

    public virtual void Main()
    {
    }
}
