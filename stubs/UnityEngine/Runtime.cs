// Stand-in for the Unity engine's Time, Debug, Application and Screen (the engine is not in the repository):
// time advanced by the frame loop, Debug lines written as plain text, scene loading through EngineHost.
using System;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = Mathf.Max(0f, value); } }

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledTime += dt;
			deltaTime = dt * scale;
			time += deltaTime;
		}
		internal static void Reset() { scale = 1f; deltaTime = time = unscaledTime = 0f; frameCount = 0; }
	}

	public static class Debug
	{
		static void Write(string kind, object message) { EngineHost.Out.WriteLine(kind + (message == null ? "Null" : message.ToString())); }
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public static class Application
	{
		internal static bool quitting;
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate = -1;
		public static string loadedLevelName { get { return EngineHost.LoadedScene; } }
		public static string persistentDataPath { get { System.IO.Directory.CreateDirectory(PlayerPrefs.Folder()); return PlayerPrefs.Folder(); } }
		public static string version = "1.0";

		public static void LoadLevel(string name) { EngineHost.LoadScene(name); }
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
	}
}
