using UnityEngine;

public class NormalLevelMapSelectorImpl : LevelMapSelector {
	public string GetCurrentGameLevelMapName() {
		// A pushed map's start (or the cheat's level field) names its map; any other run plays the normal mode's map.
		string levelMapName = PreviewLabs.PlayerPrefs.GetString(UiGuiButton.CHEAT_PUSH_MAP_LOAD_MAP);
		if (!levelMapName.StartsWith("level_map")) {
			levelMapName =  "level_map";
		}
		return levelMapName;
	}
	
	public string GetLevelMapData(string levelMapName) {
		// The name is a path under a Resources folder, without extension. A missing asset gives
		// null and throws here; a non-text asset fails the cast.
		return  ((TextAsset)Resources.Load(levelMapName)).text;
	}
}
