using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Whole-game saves for replaying recorded operations: a save is the text of the PreviewLabs prefs file (the game's
/// data, in the app's data folder), kept in one of OperrateService's save slots. Loading makes the save's entries the
/// prefs in memory, which are written over that file; the services read them when the game next starts.
/// </summary>
public class OperratePrefs
{
	static string PrefsFile() {
		return System.IO.Path.Combine(Application.persistentDataPath, "previewlabs_prefs.txt");
	}

	public static void SetGameSave(string key) {
		string path = PrefsFile();
		PreviewLabs.PlayerPrefs.Flush();
		ServiceFactory.SharedFactory.GetOperrateService().SetOperrateSave(key, File.Exists(path) ? File.ReadAllText(path) : string.Empty);
	}

	/// <summary>
	/// With no save made the prefs stay as they are. Otherwise the prefs in memory are cleared first, then hold the save's
	/// entries (a line each: key, type and value, tab-separated and escaped), so the next write of the prefs writes the save
	/// again and not what was before it.
	/// </summary>
	public static void LoadGameSave() {
		string save = ServiceFactory.SharedFactory.GetOperrateService().GetOperrateSave();
		if (save == string.Empty) {
			return;
		}
		PreviewLabs.PlayerPrefs.DeleteAll();
		foreach (string line in save.Split('\n')) {
			string[] entry = line.Split('\t');
			if (entry.Length != 3) {
				continue;
			}
			string key = Regex.Unescape(entry[0]), value = Regex.Unescape(entry[2]);
			if (entry[1] == "int") {
				PreviewLabs.PlayerPrefs.SetInt(key, int.Parse(value), false);
			} else if (entry[1] == "bool") {
				PreviewLabs.PlayerPrefs.SetBool(key, value == "true", false);
			} else {
				PreviewLabs.PlayerPrefs.SetString(key, value, false);
			}
		}
		PreviewLabs.PlayerPrefs.Flush();
	}
}
