// Stand-in for the Unity engine's Time, Debug, Application and Screen (the engine is not in the repository):
// time advanced by the frame loop, Debug lines written as plain text, scene loading through EngineHost.
using System;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static float timeSinceLevelLoad { get { return time; } }
		public static int frameCount { get; private set; }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale { get { return scale; } set { scale = Mathf.Max(0f, value); } }
		public static float fixedTime { get { return time; } }
		public static float smoothDeltaTime { get { return deltaTime; } }

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * scale;
			time += deltaTime;
		}
		internal static void Reset() { scale = 1f; deltaTime = unscaledDeltaTime = time = unscaledTime = 0f; frameCount = 0; }
	}

	public static class Debug
	{
		public static bool isDebugBuild = true;
		static void Write(string kind, object message) { EngineHost.Out.WriteLine(kind + (message == null ? "Null" : message.ToString())); }
		public static void Log(object message) { Write("", message); }
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogError(object message, Object context) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e); }
		public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { Write("Error: ", string.Format(format, args)); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void Break() { }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		internal static bool quitting;
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string loadedLevelName { get { return EngineHost.LoadedScene; } }
		public static int loadedLevel { get { return EngineHost.SceneIndex(EngineHost.LoadedScene); } }
		public static string persistentDataPath { get { System.IO.Directory.CreateDirectory(PlayerPrefs.Folder()); return PlayerPrefs.Folder(); } }
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static string temporaryCachePath { get { return System.IO.Path.GetTempPath(); } }
		public static string version = "1.0";
		public static bool isLoadingLevel { get { return false; } }

		public static void LoadLevel(string name) { EngineHost.LoadScene(name); }
		public static void LoadLevel(int index) { EngineHost.LoadScene(EngineHost.SceneName(index)); }
		public static AsyncOperation LoadLevelAsync(string name) { return EngineHost.LoadLater(name); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return EngineHost.LoadLater(name); }
		public static void Quit()
		{
			if (quitting) return;
			quitting = true;
			EngineHost.SendToAll("OnApplicationQuit");
			Debug.Log("Application.Quit");
		}
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 1136;
		public static float dpi = 326f;
		public static bool fullScreen = true;
		public static int sleepTimeout;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
}
