// Stand-in for the Unity engine's Camera, RenderSettings and immediate-mode GUI (the engine is not in the
// repository): a camera keeps its settings, and the main camera is the enabled one tagged MainCamera; GUI draws
// nothing, but answers true once for the button the start presses (keeping the labels drawn while the press waits),
// and hands the next text field the text the start types.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) { Camera c = go.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
				return null;
			}
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		// The label to press and the text to type, each taken by the first button or text field that takes it.
		public static string pressed, typed;
		// The labels of the buttons drawn while a press waits.
		public static readonly System.Collections.Generic.List<string> drawn = new System.Collections.Generic.List<string>();
		public static bool Button(Rect r, string text)
		{
			if (pressed != null) drawn.Add(text);
			if (text != pressed) return false;
			pressed = null;
			return true;
		}
		public static void Label(Rect r, string text) { }
		public static string TextField(Rect r, string text)
		{
			if (typed == null) return text;
			text = typed;
			typed = null;
			return text;
		}
		public static string TextArea(Rect r, string text) { return text; }
	}
}
