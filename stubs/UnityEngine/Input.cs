// Stand-in for the Unity engine's Input (the engine is not in the repository): touches, the mouse and keys,
// fed frame by frame by the start's commands through Queue / QueueSwipe / QueueKey.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode { None = 0, A = 97, W = 119 }

	// What the player does during one frame.
	public sealed class InputFrame
	{
		public readonly List<Touch> touches = new List<Touch>();
		public readonly List<string> keysDown = new List<string>();
		public bool mouseDown, mouseHeld, mouseUp;
		public Vector3 mousePosition;
	}

	public static class Input
	{
		static readonly Queue<InputFrame> queued = new Queue<InputFrame>();
		static InputFrame now = new InputFrame();
		static readonly List<string> keysUp = new List<string>();

		public static void Queue(InputFrame frame) { queued.Enqueue(frame); }

		// A finger put down at from, moved to to over the given frames, then lifted; the mouse follows the same path.
		public static void QueueSwipe(Vector2 from, Vector2 to, int frames)
		{
			for (int i = 0; i <= frames + 1; i++)
			{
				InputFrame f = new InputFrame();
				Vector2 at = i == 0 ? from : Vector2.Lerp(from, to, Mathf.Min(1f, (float)i / Mathf.Max(1, frames)));
				TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames + 1 ? TouchPhase.Ended : TouchPhase.Moved;
				f.touches.Add(new Touch { position = at, phase = phase, deltaTime = EngineHost.FrameStep });
				f.mousePosition = at;
				f.mouseDown = i == 0; f.mouseHeld = phase != TouchPhase.Ended; f.mouseUp = phase == TouchPhase.Ended;
				queued.Enqueue(f);
			}
		}
		public static void QueueKey(string key) { InputFrame f = new InputFrame(); f.keysDown.Add(Key(key)); queued.Enqueue(f); }

		internal static void BeginFrame() { now = queued.Count > 0 ? queued.Dequeue() : new InputFrame { mousePosition = now.mousePosition }; }
		internal static void EndFrame() { keysUp.Clear(); keysUp.AddRange(now.keysDown); }
		internal static void Reset() { queued.Clear(); now = new InputFrame(); keysUp.Clear(); }

		static string Key(string name)
		{
			name = name.ToLowerInvariant();
			switch (name) { case "leftarrow": return "left"; case "rightarrow": return "right"; case "uparrow": return "up"; case "downarrow": return "down"; }
			return name;
		}
		static string Key(KeyCode code) { return Key(code.ToString()); }

		public static int touchCount { get { return now.touches.Count; } }
		public static Touch GetTouch(int index) { return now.touches[index]; }
		public static Vector3 mousePosition { get { return now.mousePosition; } }
		/// <summary>
		/// These three answer only for button 0, and any other button is always false, unlike
		/// Unity, which also tracks the right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && now.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && now.mouseUp; }
		public static bool GetMouseButton(int button) { return button == 0 && now.mouseHeld; }
		/// <summary>
		/// A key name that is not known gives false in this stub, unlike Unity, which throws an
		/// ArgumentException.
		/// </summary>
		public static bool GetKeyDown(string name) { return now.keysDown.Contains(Key(name)); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(Key(key)); }
	}
}
