/*
 * Builds level map data from a map name, then answers lookups by index or level name.
 */
using System.Collections.Generic;

public interface LevelMapDataService
{
	void CreateLevelMapData(string levelMapName);
	string GetObjectNameWithIndex (int indexId);
	List<int> GetChildIndices (string levelName);
	LevelData GetLevelData(string levelName);
}
