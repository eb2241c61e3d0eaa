using UnityEngine;

public class NormalLevelMapSelectorImpl : LevelMapSelector {
	public string GetCurrentGameLevelMapName() {
		string levelMapName = string.Empty;
		// The normal mode always uses the same map, whatever level is being played.
		levelMapName =  "level_map";
		return levelMapName;
	}
	
	public string GetLevelMapData(string levelMapName) {
		// The name is a path under a Resources folder, without extension. A missing asset gives
		// null and throws here; a non-text asset fails the cast.
		return  ((TextAsset)Resources.Load(levelMapName)).text;
	}
}
