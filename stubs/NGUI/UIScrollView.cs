// Stand-in for NGUI's UIScrollView (the UI library is not in the repository): a drag moves the view's transform and its
// panel's clip offset by opposite amounts along the allowed axis.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical
	}

	public Movement movement = Movement.Horizontal;

	bool mPressed;
	bool mDragStarted;

	public UIPanel panel
	{
		get { return GetComponent<UIPanel>(); }
	}

	// True while a press that has moved the view is held.
	public bool isDragging
	{
		get { return mPressed && mDragStarted; }
	}

	public void Press(bool pressed)
	{
		mPressed = pressed;
		if (!pressed) mDragStarted = false;
	}

	// Moves the view by the current drag's delta (UICamera.currentDelta), kept to the allowed axis.
	public void Drag()
	{
		if (!NGUITools.GetActive(this)) return;
		Vector2 delta = UICamera.currentDelta;
		if (movement == Movement.Horizontal) delta.y = 0f;
		else if (movement == Movement.Vertical) delta.x = 0f;
		if (delta.x == 0f && delta.y == 0f) return;
		if (mPressed) mDragStarted = true;
		MoveRelative(new Vector3(delta.x, delta.y, 0f));
	}

	// The content moves with the transform while the clip region stays where it is on screen.
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p != null) p.clipOffset -= new Vector2(relative.x, relative.y);
	}
}
