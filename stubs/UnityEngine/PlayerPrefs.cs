// Stand-in for the Unity engine's PlayerPrefs (the engine is not in the repository): keys saved to the file
// "playerprefs.txt" in the folder the environment variable GAME_PREFS_DIR names (else ./prefs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string loadedFrom;

		internal static string Folder()
		{
			string dir = Environment.GetEnvironmentVariable("GAME_PREFS_DIR");
			return string.IsNullOrEmpty(dir) ? Path.Combine(Directory.GetCurrentDirectory(), "prefs") : dir;
		}
		static string File() { return Path.Combine(Folder(), "playerprefs.txt"); }
		internal static void Reload() { loadedFrom = null; }

		static Dictionary<string, string> Values()
		{
			string file = File();
			if (loadedFrom == file) return values;
			values.Clear();
			loadedFrom = file;
			if (System.IO.File.Exists(file))
				foreach (string line in System.IO.File.ReadAllLines(file))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			return values;
		}
		public static void Save()
		{
			Directory.CreateDirectory(Folder());
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values()) lines.Add(Escape(kv.Key) + "\t" + Escape(kv.Value));
			System.IO.File.WriteAllLines(File(), lines);
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}

		static void Set(string key, string value) { Values()[key] = value; Save(); }
		static string Get(string key) { return Values().TryGetValue(key, out string v) ? v : null; }

		public static bool HasKey(string key) { return Values().ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values().Remove(key)) Save(); }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
	}
}
