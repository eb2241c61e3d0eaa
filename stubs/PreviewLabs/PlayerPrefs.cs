// Stand-in for PreviewLabs.PlayerPrefs (the third-party prefs plugin is not in the repository): typed keys kept in
// memory and in a plain text file "previewlabs_prefs.txt" in the folder named by GAME_PREFS_DIR (else ./prefs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		const string FileName = "previewlabs_prefs.txt";

		// Each entry keeps its type ("int", "string", "bool") and its value as text.
		static readonly Dictionary<string, KeyValuePair<string, string>> entries = new Dictionary<string, KeyValuePair<string, string>>();
		static readonly object gate = new object();
		static string loadedFolder;
		static bool unsaved;

		static PlayerPrefs()
		{
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => { lock (gate) { SaveUnsaved(); } };
		}

		public static bool HasKey(string key)
		{
			lock (gate) { return Load().ContainsKey(key); }
		}

		public static int GetInt(string key)
		{
			int value;
			return int.TryParse(Read(key, "int"), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			return Read(key, "string") ?? "";
		}

		public static bool GetBool(string key)
		{
			return Read(key, "bool") == "true";
		}

		// saveNow: write the file now (the default); false keeps the change in memory until the next write
		// (a later saving Set, a Delete, a switch of GAME_PREFS_DIR, or the end of the process).
		public static void SetInt(string key, int value, bool saveNow = true)
		{
			Write(key, "int", value.ToString(CultureInfo.InvariantCulture), saveNow);
		}

		public static void SetString(string key, string value, bool saveNow = true)
		{
			Write(key, "string", value ?? "", saveNow);
		}

		public static void SetBool(string key, bool value, bool saveNow = true)
		{
			Write(key, "bool", value ? "true" : "false", saveNow);
		}

		// Writes the changes kept in memory to the file now.
		public static void Flush()
		{
			lock (gate)
			{
				Load();
				if (unsaved)
					Save();
			}
		}

		public static void DeleteKey(string key)
		{
			lock (gate)
			{
				Load().Remove(key);
				Save();
			}
		}

		public static void DeleteAll()
		{
			lock (gate)
			{
				Load().Clear();
				Save();
			}
		}

		static string Read(string key, string type)
		{
			lock (gate)
			{
				KeyValuePair<string, string> entry;
				return Load().TryGetValue(key, out entry) && entry.Key == type ? entry.Value : null;
			}
		}

		static void Write(string key, string type, string text, bool saveNow)
		{
			lock (gate)
			{
				Load()[key] = new KeyValuePair<string, string>(type, text);
				if (saveNow)
					Save();
				else
					unsaved = true;
			}
		}

		static string CurrentFolder()
		{
			string dir = Environment.GetEnvironmentVariable("GAME_PREFS_DIR");
			return Path.GetFullPath(string.IsNullOrEmpty(dir) ? Path.Combine(Directory.GetCurrentDirectory(), "prefs") : dir);
		}

		// Returns the entries of the current folder, reading its file when the folder changed since the last call.
		static Dictionary<string, KeyValuePair<string, string>> Load()
		{
			string folder = CurrentFolder();
			if (folder == loadedFolder)
				return entries;
			SaveUnsaved();
			entries.Clear();
			loadedFolder = folder;
			string path = Path.Combine(folder, FileName);
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
				{
					string[] parts = line.Split('\t');
					if (parts.Length == 3)
						entries[Unescape(parts[0])] = new KeyValuePair<string, string>(parts[1], Unescape(parts[2]));
				}
			}
			return entries;
		}

		// Deferred changes go to their folder, unless that folder was removed meanwhile (a test cleaning up).
		static void SaveUnsaved()
		{
			if (unsaved && loadedFolder != null && Directory.Exists(loadedFolder))
				Save();
			unsaved = false;
		}

		// Line format: key<TAB>type<TAB>value, with backslash, tab and line breaks escaped.
		static void Save()
		{
			Directory.CreateDirectory(loadedFolder);
			var text = new StringBuilder();
			foreach (var pair in entries)
				text.Append(Escape(pair.Key)).Append('\t').Append(pair.Value.Key).Append('\t').Append(Escape(pair.Value.Value)).Append('\n');
			string path = Path.Combine(loadedFolder, FileName);
			File.WriteAllText(path + ".tmp", text.ToString(), new UTF8Encoding(false));
			File.Move(path + ".tmp", path, true);
			unsaved = false;
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			var result = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char next = s[++i];
					result.Append(next == 't' ? '\t' : next == 'n' ? '\n' : next == 'r' ? '\r' : next);
				}
				else
					result.Append(c);
			}
			return result.ToString();
		}
	}
}
