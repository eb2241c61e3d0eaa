// Stand-in for NGUI's UICamera (the UI library is not in the repository): keeps the selected object and delivers a tap
// to an object as the NGUI event messages OnPress and OnClick.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// The object the last press went to; it stays selected until another press.
	public static GameObject selectedObject;

	// How far the drag being delivered moves, in UI units (the start delivers taps only, so none).
	public static Vector2 currentDelta;

	// The object held down by the touch being delivered, if any.
	static GameObject mPressed;

	public static bool IsPressed(GameObject go)
	{
		return go != null && mPressed == go;
	}

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (NGUITools.GetActive(go)) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	// A touch that presses and releases on the object without moving.
	public static void Tap(GameObject go)
	{
		selectedObject = go;
		mPressed = go;
		Notify(go, "OnPress", true);
		mPressed = null;
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
	}
}
