// Stand-in for the Unity engine's Camera, RenderSettings and immediate-mode GUI (the engine is not in the
// repository): the main camera is the enabled one tagged MainCamera; GUI draws
// nothing and no GUI button is ever pressed.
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
		public static bool Button(Rect r, string text) { return false; }
		public static void Label(Rect r, string text) { }
		public static string TextField(Rect r, string text) { return text; }
		public static string TextArea(Rect r, string text) { return text; }
	}
}
