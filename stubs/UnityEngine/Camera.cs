// Stand-in for the Unity engine's Camera, RenderSettings and immediate-mode GUI (the engine is not in the
// repository): a camera keeps its settings and converts points with a plain perspective projection; GUI draws
// nothing, but answers true once for the button the start presses (keeping the labels drawn while the press waits),
// and hands the next text field the text the start types.
namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, orthographicSize = 5f, depth, aspect = (float)Screen.width / Screen.height;
		public bool orthographic;
		public int cullingMask = -1;
		public Color backgroundColor = Color.black;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float pixelWidth { get { return Screen.width; } }
		public float pixelHeight { get { return Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) { Camera c = go.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
				return null;
			}
		}
		public static Camera current { get { return main; } }

		float Scale(float z) { return orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = transform.InverseTransformPoint(p);
			float s = Scale(v.z);
			if (s == 0f) return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, v.z);
			return new Vector3((v.x / (s * aspect) + 1f) * 0.5f * Screen.width, (v.y / s + 1f) * 0.5f * Screen.height, v.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float k = Scale(s.z);
			Vector3 v = new Vector3((s.x / Screen.width * 2f - 1f) * k * aspect, (s.y / Screen.height * 2f - 1f) * k, s.z);
			return transform.TransformPoint(v);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v) { return ScreenToWorldPoint(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z)); }
		public Vector3 ScreenToViewportPoint(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 far = ScreenToWorldPoint(new Vector3(s.x, s.y, 1f));
			return orthographic ? new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0f)), transform.forward) : new Ray(transform.position, far - transform.position);
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor = Color.gray, ambientLight = Color.gray;
		public static float fogDensity, fogStartDistance, fogEndDistance = 300f;
		public static Material skybox;
	}

	public static class QualitySettings { public static int vSyncCount, antiAliasing; }

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return System.Environment.MachineName; } }
		public static string deviceModel { get { return "stand-in"; } }
		public static string operatingSystem { get { return System.Environment.OSVersion.ToString(); } }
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
