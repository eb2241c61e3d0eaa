// Stand-in for the Unity engine's player loop (the engine is not in the repository): the scene builders the start
// registers, scene loading, and one frame: Start, FixedUpdate with trigger overlaps, Update, coroutines, Invoke,
// LateUpdate, end-of-frame coroutines, then the objects destroyed during the frame go.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class EngineHost
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<KeyValuePair<Object, float>> timed = new List<KeyValuePair<Object, float>>();
		static readonly List<string> sceneNames = new List<string>();
		static string pendingScene;
		static AsyncOperation pendingOp;

		// Where Debug lines go (standard output unless the start or a test says otherwise).
		public static TextWriter Out = Console.Out;
		public static float FrameStep = 1f / 30f;
		public static string LoadedScene = "";

		public static bool Quitting { get { return Application.quitting; } }
		public static void RegisterScene(string name, Action build) { builders[name] = build; if (!sceneNames.Contains(name)) sceneNames.Add(name); }
		internal static int SceneIndex(string name) { return sceneNames.IndexOf(name); }

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> AllObjects() { return objects.FindAll(g => !g.destroyed); }
		public static IEnumerable<GameObject> Roots() { return objects.FindAll(g => !g.destroyed && g.transform.parent == null); }

		// Forgets every object and registration-free state, for a fresh start (tests).
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed) DestroyNow(go);
			objects.Clear(); Behaviours.Clear(); toDestroy.Clear(); timed.Clear();
			pendingScene = null; pendingOp = null; LoadedScene = "";
			Time.Reset(); Input.Reset(); PlayerPrefs.Reload();
			Application.quitting = false;
			UnbiasedTime.Instance.offset = TimeSpan.Zero;
			Application.targetFrameRate = -1;
		}

		// Loads a scene now: every object not kept goes, the builder makes the new scene, OnLevelWasLoaded follows.
		public static void LoadScene(string name)
		{
			if (!builders.TryGetValue(name, out Action build)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
			foreach (GameObject go in AllObjects()) if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			objects.RemoveAll(g => g.destroyed);
			LoadedScene = name;
			build();
			foreach (MonoBehaviour b in Behaviours.ToArray()) if (!b.destroyed && b.awoken) b.CallMessage("OnLevelWasLoaded", SceneIndex(name));
		}

		internal static AsyncOperation LoadLater(string name)
		{
			pendingScene = name;
			pendingOp = new AsyncOperation();
			return pendingOp;
		}

		// One frame as long as the frame rate the game asks for (Application.targetFrameRate), else FrameStep.
		static float Step { get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : FrameStep; } }
		public static void Frame() { Frame(Step); }
		public static void Frame(float dt)
		{
			Time.Advance(dt);
			Input.BeginFrame();
			foreach (MonoBehaviour b in Behaviours.ToArray())
				if (!b.started && !b.destroyed && b.isActiveAndEnabled) { b.started = true; b.CallMessage("Start"); }
			// FixedUpdate runs exactly once per frame here, followed by one trigger check,
			// whatever the frame length. Unity runs FixedUpdate and its physics on a fixed
			// timestep, so they can run zero, one or several times in a frame.
			foreach (MonoBehaviour b in Behaviours.ToArray()) if (b.started && !b.destroyed && b.isActiveAndEnabled) b.CallMessage("FixedUpdate");
			Physics.Step(objects);
			foreach (MonoBehaviour b in Behaviours.ToArray()) if (b.started && !b.destroyed && b.isActiveAndEnabled) b.CallMessage("Update");
			RunRoutines(false);
			foreach (MonoBehaviour b in Behaviours.ToArray()) if (!b.destroyed && b.awoken && b.gameObject.activeInHierarchy) b.RunInvokes();
			foreach (MonoBehaviour b in Behaviours.ToArray()) if (b.started && !b.destroyed && b.isActiveAndEnabled) b.CallMessage("LateUpdate");
			// OnGUI is called once per frame here. Unity calls it once for each GUI event, so
			// usually several times a frame.
			foreach (MonoBehaviour b in Behaviours.ToArray()) if (b.started && !b.destroyed && b.isActiveAndEnabled) b.CallMessage("OnGUI");
			RunRoutines(true);
			foreach (KeyValuePair<Object, float> t in timed.ToArray()) if (Time.time >= t.Value) { timed.Remove(t); toDestroy.Add(t.Key); }
			foreach (Object o in toDestroy.ToArray()) if (!o.destroyed) DestroyNow(o);
			toDestroy.Clear();
			objects.RemoveAll(g => g.destroyed);
			Behaviours.RemoveAll(b => b.destroyed);
			Input.EndFrame();
			if (pendingScene != null)
			{
				string name = pendingScene; AsyncOperation op = pendingOp;
				pendingScene = null; pendingOp = null;
				LoadScene(name);
				op.finished = true;
			}
		}

		public static void Run(float seconds)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / Step));
			for (int i = 0; i < frames && !Application.quitting; i++) Frame();
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (MonoBehaviour b in Behaviours.ToArray())
			{
				if (b.destroyed || b.routines.Count == 0) continue;
				foreach (Coroutine c in b.routines.ToArray()) if (c.Ready(endOfFrame)) c.Step();
			}
		}

		internal static void DestroyAtEndOfFrame(Object o) { if (!toDestroy.Contains(o)) toDestroy.Add(o); }
		internal static void DestroyLater(Object o, float at) { timed.Add(new KeyValuePair<Object, float>(o, at)); }
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.Children()) DestroyNow(child.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyComponent(c, active);
				if (go.transform.parent != null) go.transform.SetParent(null, false);
				go.transform.destroyed = true;
				go.destroyed = true;
			}
			else if (o is Transform t) DestroyNow(t.gameObject);
			else if (o is Component c) { DestroyComponent(c, c.gameObject.activeInHierarchy); c.gameObject.components.Remove(c); }
			else o.destroyed = true;
		}
		static void DestroyComponent(Component c, bool active)
		{
			if (c is MonoBehaviour b)
			{
				if (active) b.Deactivated();
				if (b.awoken) b.CallMessage("OnDestroy");
			}
			c.destroyed = true;
		}

		// The messages the engine sends to every behaviour when the program pauses or quits.
		public static void SendToAll(string message, object arg = null)
		{
			foreach (MonoBehaviour b in Behaviours.ToArray()) if (!b.destroyed && b.awoken) b.CallMessage(message, arg);
		}
	}
}
