// The start's commands, one per line (see the README): load, run, swipe, key, tap, press, type, show, get, pref, add, screen,
// quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Host
{
	public class Commands
	{
		readonly TextWriter output;

		public Commands(TextWriter output)
		{
			this.output = output;
			EngineHost.Out = output;
		}

		// Runs one command line; false when the program should end.
		public bool Run(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) return true;
			output.WriteLine("> " + line);
			string[] words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			try
			{
				switch (words[0])
				{
					case "load": EngineHost.LoadScene(arg); EngineHost.Frame(); break;
					case "run": EngineHost.Run(float.Parse(arg, CultureInfo.InvariantCulture)); output.WriteLine("time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture)); break;
					case "frames": for (int i = int.Parse(arg); i > 0; i--) EngineHost.Frame(); break;
					case "swipe": Swipe(arg); break;
					case "key": UnityEngine.Input.QueueKey(arg); EngineHost.Frame(); break;
					case "tap": Tap(arg); break;
					case "press": Press(arg); break;
					case "type": TypeText(arg); break;
					case "show": Show(Find(arg).transform, 0); break;
					case "get": case "call": output.WriteLine(arg + " = " + Format(Get(arg))); break;
					case "pref": Pref(arg); break;
					case "add": Add(arg); break;
					case "screen": string[] wh = arg.Split(' '); Screen.width = int.Parse(wh[0]); Screen.height = int.Parse(wh[1]); break;
					case "quit": Application.Quit(); return false;
					default: output.WriteLine("unknown command: " + words[0]); break;
				}
			}
			catch (Exception e)
			{
				output.WriteLine("error: " + (e is TargetInvocationException t ? t.InnerException : e).Message);
			}
			return !EngineHost.Quitting;
		}

		public static GameObject Find(string path)
		{
			GameObject go = GameObject.Find(path);
			if (go == null)
			{
				// Inactive objects too, by full path from a root.
				string[] parts = path.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject root in EngineHost.Roots())
					if (root.name == parts[0]) { Transform t = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform; if (t != null) return t.gameObject; }
				throw new ArgumentException("no object " + path);
			}
			return go;
		}

		// A finger swipe across the middle of the screen, then a few frames for the game to answer.
		void Swipe(string direction)
		{
			Vector2 mid = new Vector2(Screen.width / 2f, Screen.height / 2f), d;
			switch (direction)
			{
				case "left": d = new Vector2(-200f, 0f); break;
				case "right": d = new Vector2(200f, 0f); break;
				case "up": d = new Vector2(0f, 200f); break;
				case "down": d = new Vector2(0f, -200f); break;
				default: throw new ArgumentException("swipe left, right, up or down");
			}
			UnityEngine.Input.QueueSwipe(mid - d * 0.5f, mid + d * 0.5f, 3);
			for (int i = 0; i < 5; i++) EngineHost.Frame();
		}

		// What a touch on the object sends: NGUI's OnPress / OnClick, and the mouse press and release.
		void Tap(string path)
		{
			GameObject go = Find(path);
			UICamera.Tap(go);
			Vector3 at = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			UnityEngine.Input.Queue(new InputFrame { mouseDown = true, mouseHeld = true, mousePosition = at });
			UnityEngine.Input.Queue(new InputFrame { mouseUp = true, mousePosition = at });
			EngineHost.Frame();
			EngineHost.Frame();
		}

		// A GUI button pressed by its label in the next frame (a debug tool's OnGUI draws it).
		void Press(string label)
		{
			GUI.drawn.Clear();
			GUI.pressed = label;
			EngineHost.Frame();
			if (GUI.pressed == null) return;
			GUI.pressed = null;
			output.WriteLine("no GUI button \"" + label + "\" was drawn" + (GUI.drawn.Count > 0 ? " (drawn: " + string.Join(", ", GUI.drawn) + ")" : ""));
		}

		// The text that the next GUI text field drawn answers, in the next frame.
		void TypeText(string text)
		{
			GUI.typed = text;
			EngineHost.Frame();
			if (GUI.typed == null) return;
			GUI.typed = null;
			output.WriteLine("no GUI text field was drawn");
		}

		void Show(Transform t, int depth)
		{
			string line = new string(' ', depth * 2) + t.name;
			if (!t.gameObject.activeSelf) { output.WriteLine(line + " (inactive)"); return; }
			if (t.localScale != Vector3.one) line += " scale=" + t.localScale;
			foreach (Component c in t.GetComponents<Component>())
			{
				if (c is UILabel l) line += " label=\"" + l.text + "\"";
				else if (c is UISprite s) line += " sprite=" + s.spriteName;
				else if (c is UISlider sl) line += " slider=" + sl.value.ToString("0.###", CultureInfo.InvariantCulture);
				else if (c is IconCutOffBlendModifier m) line += " fill=" + m.alpha.ToString("0.##", CultureInfo.InvariantCulture);
				if (c is UIWidget w && w.alpha < 1f) line += " alpha=" + w.alpha.ToString("0.##", CultureInfo.InvariantCulture);
			}
			output.WriteLine(line);
			for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), depth + 1);
		}

		// A component of a game type on the object at the path (a new root object of that name if there is none), as a
		// developer drops a tool in a scene; its Start runs in the next frame.
		void Add(string arg)
		{
			int space = arg.LastIndexOf(' ');
			Type type = FindType(arg.Substring(space + 1)) ?? throw new ArgumentException("no type " + arg.Substring(space + 1));
			GameObject go;
			try { go = Find(arg.Substring(0, space)); } catch (ArgumentException) { go = new GameObject(arg.Substring(0, space)); }
			go.AddComponent(type);
		}

		void Pref(string key)
		{
			string value = UnityEngine.PlayerPrefs.HasKey(key) ? UnityEngine.PlayerPrefs.GetString(key) : PreviewLabs.PlayerPrefs.HasKey(key) ? PreviewLabs.PlayerPrefs.GetString(key) : null;
			// PreviewLabs keeps a type per key: an int or bool key reads as "" through GetString.
			if (value == "" && !UnityEngine.PlayerPrefs.HasKey(key)) value = PreviewLabs.PlayerPrefs.GetBool(key) ? "true" : PreviewLabs.PlayerPrefs.GetInt(key).ToString();
			output.WriteLine("pref " + key + " = " + (value ?? "(none)"));
		}

		// A value by reflection: "Type.member.member()..." from a static, or "path:Component.member..." from an object.
		public static object Get(string expr)
		{
			object current;
			List<string> members;
			// A colon inside a quoted argument (JSON, a URL) is no path's.
			int colon = expr.IndexOf(':'), quote = expr.IndexOf('"');
			if (colon > 0 && (quote < 0 || colon < quote))
			{
				GameObject go = Find(expr.Substring(0, colon));
				members = expr.Substring(colon + 1).Split('.').ToList();
				current = go.GetComponent(members[0]) ?? throw new ArgumentException("no component " + members[0]);
				members.RemoveAt(0);
				return Walk(current, current.GetType(), members);
			}
			members = Regex.Split(expr, @"\.(?=(?:[^""]*""[^""]*"")*[^""]*$)(?![^(]*\))").ToList();
			// A type in a namespace takes the leading names: "PreviewLabs.PlayerPrefs.GetBool(...)".
			int names = 1;
			Type type = FindType(members[0]);
			while (type == null && names < members.Count) type = FindType(string.Join(".", members.Take(++names)));
			if (type == null) throw new ArgumentException("no type " + members[0]);
			members.RemoveRange(0, names);
			return Walk(null, type, members);
		}

		static object Walk(object current, Type type, List<string> members)
		{
			foreach (string raw in members)
			{
				bool call = raw.EndsWith(")");
				string name = call ? raw.Substring(0, raw.IndexOf('(')) : raw;
				Type t = current != null ? current.GetType() : type;
				// No reflection through the walk: it would reach the stand-ins' non-public members (the pay answer).
				if (typeof(MemberInfo).IsAssignableFrom(t) || t.Namespace == "System.Reflection") throw new ArgumentException("no reflection: " + name);
				// The game's own non-public fields and properties are read too, the stand-ins' and libraries' public ones only;
				// only public methods are called, so the walk reaches no private answer of the game's (the pay answer).
				BindingFlags all = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy
					| (t.Assembly == typeof(NotificationCenter).Assembly ? BindingFlags.NonPublic : 0);
				if (call)
				{
					// Literal arguments: ints, floats, "strings", true/false.
					string inner = raw.Substring(name.Length + 1, raw.Length - name.Length - 2).Trim();
					object[] args = inner.Length == 0 ? new object[0] : Regex.Split(inner, @",(?=(?:[^""]*""[^""]*"")*[^""]*$)").Select(a => a.Trim())
						.Select(a => a.StartsWith("\"") ? a.Trim('"') : bool.TryParse(a, out bool b) ? b : int.TryParse(a, out int i) ? i : (object)float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
					Func<MethodInfo, bool> fits = x => x.Name == name && x.GetParameters().Length >= args.Length && x.GetParameters().Count(p => !p.IsOptional) <= args.Length;
					MethodInfo m = t.GetMethods(all & ~BindingFlags.NonPublic).FirstOrDefault(fits)
						?? t.GetInterfaces().SelectMany(i => i.GetMethods()).FirstOrDefault(fits)
						?? throw new ArgumentException("no method " + name);
					current = m.Invoke(current, m.GetParameters().Select((p, k) => k < args.Length ? Convert.ChangeType(args[k], p.ParameterType, CultureInfo.InvariantCulture) : p.DefaultValue).ToArray());
				}
				else
				{
					FieldInfo f = t.GetField(name, all);
					PropertyInfo p = f == null ? t.GetProperty(name, all) : null;
					if (f == null && p == null) throw new ArgumentException("no member " + name);
					current = f != null ? f.GetValue(current) : p.GetValue(current);
				}
				if (current == null) break;
			}
			return current;
		}

		static Type FindType(string name)
		{
			// The game's assembly first: it may not be loaded before its first scene.
			foreach (Assembly a in new[] { typeof(NotificationCenter).Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies()))
			{
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null) return t;
			}
			return null;
		}

		static string Format(object value)
		{
			if (value == null) return "null";
			if (value is string s) return "\"" + s + "\"";
			if (value is System.Collections.IEnumerable e && !(value is Transform))
				return "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
