/*
 * Declares level navigation: loading map data, moving to the next or a named level, and reading
 * current and last level names and data. It also exposes the map data service and configuration.
 */
using System.Collections.Generic;
using UnityEngine;

public interface LevelManager
{
    void LoadLevelMapData();
    void GotoNextLevel();
    void SwitchToLevel(string levelName);
    string GetCurrentLevel();
    string GetLastLevel();
    LevelData GetCurrentLevelData(string suffix);
    LevelData GetCurrentLevelDataForOtherMode(string levelName);
    LevelData GetLastLevelData();
    List<int> GetChildindices(string levelName);
    bool GetIsSpecialLevel();
    IDictionary<string, IList<string>> GetLevelToRoad();
    LevelMapDataService GetLevelDataService();
    LevelMapConfiguration GetLevelMapConfiguration();
}
