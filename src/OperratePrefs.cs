using System.IO;
using UnityEngine;

/// <summary>
/// Whole-game saves for replaying recorded operations: a save is the text of the PreviewLabs prefs file (the game's
/// data, in the app's data folder), kept in one of OperrateService's save slots. Loading writes the save back over
/// that file; the services read it when the game next starts.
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
	/// The prefs in memory are cleared first, so none of them is written over the restored file.
	/// </summary>
	public static void LoadGameSave() {
		string save = ServiceFactory.SharedFactory.GetOperrateService().GetOperrateSave();
		PreviewLabs.PlayerPrefs.DeleteAll();
		File.WriteAllText(PrefsFile(), save);
	}
}
