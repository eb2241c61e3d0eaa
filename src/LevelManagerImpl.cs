/*
 * Chooses which level section plays next from a layered map table and serves its data through the
 * level data service. LoadLevelMapData resolves missing services, parses the map lines plus the
 * level_groups and level_details resources, asks the data service to build level data, and picks a
 * first level. Each GotoNextLevel call advances through the group names of the current subgroup.
 * When the subgroup is used up, it jumps to a random subgroup of the next big group, wraps past
 * the last big group, and draws a random level from the chosen group. A step counter,
 * levelTimestamp, and two timestamp tables keep groups and levels from recurring within ten steps
 * wherever a retry allows it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class LevelManagerImpl : LevelManager {
    public LevelMapSelector levelMapSelector;
    public LevelMapConfiguration levelMapConfiguration;
    public LevelMapDataService levelDataService;
    /// <summary>
    /// Indexed as [big group][subgroup][position] and holding group names. Each line of the map
    /// text places one name.
    /// </summary>
    private IList<IList<IList<string>>> levelMap;  // 二重结构的组列表
    private IDictionary<string, IList<string>> levelGroupToLevels; // 组名称到组子地图的映射
    private IDictionary<string, IList<string>> levelToRoads;  // 子地图到可用道路的映射

    private string lastLevel; // 上一个地图名称
    private string currentLevel; // 当前的地图名称

    /// <summary>
    /// Starts at 1. Big group 0 is used only at load time, while the newbie guide index is not -1.
    /// </summary>
    private int bigGroupIdx = 1; // 大组编号
    private int levelGroupIdx; // 组内地图编号
    /// <summary>
    /// Index of the chosen subgroup within levelMap[bigGroupIdx]. levelGroupIdx walks the names of
    /// that subgroup.
    /// </summary>
    private int currentLevelGroupRandomIdx; // 当前地图所在组的随机编号

    /// <summary>
    /// Keyed by big group index, though LoadLevelData writes key 0 in both of its branches.
    /// </summary>
    private IDictionary<int, int> lastBigGroupRandomIdx = new Dictionary<int, int>();  //  大组随机序列避免重复
    private IDictionary<string, int> lastSmallGroupRandomIdx = new Dictionary<string, int>(); // 小组随机序列避免重复

    public bool isSpecialLevel;  // 特殊地图

    /// <summary>
    /// Maps a level name to the levelTimestamp at which it last became current. A level counts as
    /// reusable once more than 10 steps separate the two.
    /// </summary>
    private IDictionary<string, int> levelLastTimestampDict = new Dictionary<string, int>(); // 记录特定地图离当前地图的距离
    private IDictionary<string, int> levelGroupLastTimestampDict = new Dictionary<string, int>(); // 记录一定时间内已出现的地图组
    private int levelTimestamp; // 地图序列到当前地图的距离

    /// <summary>
    /// Overwritten from the configuration at the start of each GotoNextLevel, so 20 holds only
    /// until the first call. Being static, it is shared by every instance.
    /// </summary>
    private static int currentLoopBackGroup = 20;
    private string currentLevelMapName;
	public void LoadLevelMapData ()  // 外界加载地图数据接口
	{
        // Services assigned beforehand are kept; only null ones are fetched from the service
        // registry.
        if (levelMapSelector == null)
        {
            levelMapSelector = JinxServiceFactory.SharedRegisterInterface().GetLevelMapSelector();
        }

        if (levelMapConfiguration == null)
        {
            levelMapConfiguration = JinxServiceFactory.SharedRegisterInterface().GetLevelMapConfiguration();
        }

        if (levelDataService == null)
        {
            levelDataService = JinxServiceFactory.SharedRegisterInterface().GetLevelMapDataService();
        }

        currentLevelMapName = levelMapSelector.GetCurrentGameLevelMapName();
        LoadLevelData(currentLevelMapName);
	}
    
	private void LoadLevelData(string levelMapName)  // 加载地图数据
	{
        // Each run's sequence starts at big group 1 again (big group 0 while in the guide, below).
        bigGroupIdx = 1;
        levelGroupIdx = 0;
        // Parses the text for the field currentLevelMapName, which LoadLevelMapData sets before
        // calling here, not the levelMapName parameter.
        LoadLevelDataFromString (levelMapSelector.GetLevelMapData (currentLevelMapName));

        // A guide index other than -1 starts the run in big group 0; otherwise it starts in big
        // group 1. Both branches take position 0 of a random subgroup and a random level of that
        // group.
        if (JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() != -1)
        {
            bigGroupIdx = 0;
            currentLevelGroupRandomIdx = UnityEngine.Random.Range(0, levelMap[0].Count); // 随机选大组
            lastBigGroupRandomIdx[0] = currentLevelGroupRandomIdx;

            string gorupName = levelMap[0][currentLevelGroupRandomIdx][0];
            int levelRandomIdx = UnityEngine.Random.Range(0, levelGroupToLevels[gorupName].Count);
            lastSmallGroupRandomIdx[gorupName] = levelRandomIdx;
            currentLevel = levelGroupToLevels[gorupName][levelRandomIdx]; // random level from group randomly
           
            // Stamps the first level with the current step so GotoNextLevel avoids it for 10 steps
            // where retries allow. levelTimestamp is not reset here and keeps counting across
            // reloads.
            levelLastTimestampDict[currentLevel] = levelTimestamp;
        }
        else
        {
           
            currentLevelGroupRandomIdx = UnityEngine.Random.Range(0, levelMap[1].Count); // 随机选大组
            lastBigGroupRandomIdx[0] = currentLevelGroupRandomIdx;

            string gorupName = levelMap[1][currentLevelGroupRandomIdx][0];
            int levelRandomIdx = UnityEngine.Random.Range(0, levelGroupToLevels[gorupName].Count);
            lastSmallGroupRandomIdx[gorupName] = levelRandomIdx;
            currentLevel = levelGroupToLevels[gorupName][levelRandomIdx]; // random level from group randomly

            levelLastTimestampDict[currentLevel] = levelTimestamp;
        }

        // Until a level ends, the last level is the first one (a split on the run's first road gives its right branch this level's data).
        lastLevel = currentLevel;
    }


   //加载地图数据
    private void LoadLevelDataFromString(string lvMap)  
    {
        
        // Each line holds big group, subgroup and group name, separated by single tabs or spaces,
        // since repeated separators produce empty fields and int.Parse fails on them. A blank line
        // ends the table, and any lines after it are ignored.
        levelMap = new List<IList<IList<string>>>();
        string[] lines = lvMap.Split('\n');// lvMap
        for (int i = 0; i < lines.Length; i++) 
		{
            if (0 == lines[i].Trim().Length) 
			{
                break;
            }
            string[] items = lines[i].Split('\t',' ');
            int group = int.Parse(items[0]);
            // At most one list is added per line, so group numbers must appear in ascending order
            // without gaps. For example, after lines for groups 0 and 1, a line for group 3 adds
            // index 2 and then levelMap[3] throws ArgumentOutOfRangeException. Subgroups follow
            // the same rule within each group.
            if (levelMap.Count <= group) {
                levelMap.Add(new List<IList<string>>());
            }
            int subGroup = int.Parse(items[1]);//items 加空格
            if (levelMap[group].Count <= subGroup) {
                levelMap[group].Add(new List<string>());
            }
            // Trim also drops a trailing carriage return left by CRLF text.
            levelMap[group][subGroup].Add(items[2].Trim());
        }


        //groupToLevels
        levelGroupToLevels = new Dictionary<string, IList<string>>();
        // Each level_groups line holds a group name followed by its level names, and repeated
        // group names extend one list. Any empty entries are skipped.
        lines = ((TextAsset)(Resources.Load ("level_groups"))).text.Split('\n');
        for (int i = 0; i < lines.Length; i++)   // 只保存字段
		{
            if (0 == lines[i].Trim().Length)
			{
                break;
            }
            string[] items = lines[i].Split('\t', ' ');
            items = DeleteStringBlank.DeleteBlank(items);
            string key = items[0].Trim();
            if (!levelGroupToLevels.ContainsKey(key))
			{
                levelGroupToLevels[key] = new List<string>();
            }
               for (int j = 1; j < items.Length; j++)
                {
                    if (items[j].Trim().Length > 0)
                    {//non-empty level id
                        levelGroupToLevels[key].Add(items[j].Trim());
                    }
                }
        }

        //levelToRoads
        levelToRoads = new Dictionary<string, IList<string>>();
        // Each level_details line holds a level name followed by its road entries, parsed the same
        // way into levelToRoads.
        lines = ((TextAsset)(Resources.Load("level_details"))).text.Split('\n');
        for (int i = 0; i < lines.Length; i++)  // 只保存字符
		{
            if (0 == lines[i].Trim().Length)
			{
                break;
            }
            string[] items = lines[i].Split('\t', ' ');
            items = DeleteStringBlank.DeleteBlank(items);
            string key = items[0].Trim();
            if (!levelToRoads.ContainsKey(key)) 
			{
                levelToRoads[key] = new List<string>();
            }

               for (int j = 1; j < items.Length; j++)
                {
                    if (items[j].Trim().Length > 0)
                    {//non-empty level id
                        levelToRoads[key].Add(items[j].Trim());
                    }
                }
        }

      // The data service builds level data only after all three tables are parsed.
      levelDataService.CreateLevelMapData(currentLevelMapName);
    }

    

    public void GotoNextLevel ()  // 切换地图接口
	{

        currentLoopBackGroup = levelMapConfiguration.GetLoopBackGroundIdx();  // 获取循环的大组编号

        // Counts every call and is never reset.
        levelTimestamp++;
        levelGroupIdx ++;  // 小组地图加一地图
        // Example: a subgroup holding three names plays positions 0, 1 and 2. The call that makes
        // levelGroupIdx 3 moves on to the next big group.
        if (levelGroupIdx == levelMap[bigGroupIdx][currentLevelGroupRandomIdx].Count) 
		{ // 切换大组
            // current level group exieting
            bigGroupIdx ++;  //大组编号加
            levelGroupIdx = 0; 

            if (bigGroupIdx >= levelMap.Count)   // 大地图的组数会越界  改为根据地图来定
            {

                // Wraps to the configured loop-back big group when levelMap holds that big group.
                // Otherwise it restarts at big group 1, position 1.
                if (levelMap.Count > currentLoopBackGroup)   // 循环回到指定的大组
                {
                    bigGroupIdx = currentLoopBackGroup;
                    levelGroupIdx = 0;
                }
                else 
                {
                    bigGroupIdx = 1; 
                    levelGroupIdx = 1;
                }
            }


            if (!lastBigGroupRandomIdx.ContainsKey(bigGroupIdx))
			{
                lastBigGroupRandomIdx[bigGroupIdx] = -1;
            }
            // Up to 10 random subgroups are tried. The first whose group name at levelGroupIdx was
            // not used within the last 10 steps is kept; if none qualifies, the tenth pick stands.
            for (int j = 0; j < 10; j ++) 
			{
                currentLevelGroupRandomIdx = UnityEngine.Random.Range(0, levelMap[bigGroupIdx].Count); // 随机选大组
                // Subgroups with fewer than two names can only serve position 0, which matters
                // after the wrap to position 1. Once reset, levelGroupIdx stays 0 for the
                // remaining tries.
                if (levelMap[bigGroupIdx][currentLevelGroupRandomIdx].Count < 2) 
				{
                    levelGroupIdx = 0;
                }
                string gorupName = levelMap[bigGroupIdx][currentLevelGroupRandomIdx][levelGroupIdx];
                bool canUse = !levelGroupLastTimestampDict.ContainsKey(gorupName)
                    || Mathf.Abs(levelGroupLastTimestampDict[gorupName] - levelTimestamp) > 10;

                if (canUse)
                    break;
            }

            lastBigGroupRandomIdx[bigGroupIdx] = currentLevelGroupRandomIdx;
        }

        // 小组内地图
        string groupName = levelMap[bigGroupIdx][currentLevelGroupRandomIdx][levelGroupIdx]; // 获取小组名称
        // 赋值该小组地图出现时的刻度
        levelGroupLastTimestampDict[groupName] = levelTimestamp;

        int levelRandomIdx = 0;
        if (!lastSmallGroupRandomIdx.ContainsKey(groupName)) // 防止频繁出现
		{
            lastSmallGroupRandomIdx[groupName] = -1;
        }
        // Up to 10 draws are made. A draw is kept when it differs from the index last drawn for
        // this group and the level was not current within 10 steps. Otherwise the tenth draw
        // stands, as always happens for a one-level group once its index 0 is recorded.
        for (int j = 0; j < 10; j ++)
		{
            levelRandomIdx = UnityEngine.Random.Range(0, levelGroupToLevels[groupName].Count); // 小组下面
            string candidateLevel = levelGroupToLevels[groupName][levelRandomIdx];
            // Example: a level stamped at step 3 is allowed again at step 14 (difference 11) but
            // not at step 13 (difference 10).
            bool canUse = !levelLastTimestampDict.ContainsKey(candidateLevel)
                || Mathf.Abs(levelLastTimestampDict[candidateLevel] - levelTimestamp) > 10;
            if (lastSmallGroupRandomIdx[groupName] != levelRandomIdx && canUse) 
			{
                break;
            }
        }

        lastSmallGroupRandomIdx[groupName] = levelRandomIdx;

        // Past LoadLevelData's first level, lastLevel changes only here. SwitchToLevel leaves it untouched.
        lastLevel = currentLevel;
        currentLevel = levelGroupToLevels[groupName][levelRandomIdx]; // 获取小组下的地图的名字
        // 更新当前地图距离
        levelLastTimestampDict[currentLevel] = levelTimestamp;

        // A regular pick clears the special flag that SwitchToLevel sets.
        isSpecialLevel = false;
	}

	public void SwitchToLevel (string levelName) // 切换到特殊地图
	{
        // Sets only the name and the flag, leaving timestamps and lastLevel unchanged. The next
        // GotoNextLevel records this special level as lastLevel.
        currentLevel = levelName;
        isSpecialLevel = true;
    }

    public string GetCurrentLevel ()  // 获取当前地图的名称
	{
        return currentLevel;
	}

    public string GetLastLevel ()  // 获取上一个地图的名称
	{
		return lastLevel;
	}

    public LevelData GetCurrentLevelData (string suffix) 
	{
        // The suffix is appended to the name before lookup. With _f, for example, it reads the
        // level's _f variant.
        return levelDataService.GetLevelData (currentLevel + suffix); 
    }

	//获取到其他的地图数据
	public LevelData GetCurrentLevelDataForOtherMode (string levelName) 
	{
		return levelDataService.GetLevelData (levelName); 
	}

	//获取上一个地图数据
    public LevelData GetLastLevelData () 
	{
        // Both data services shown index a dictionary, so a name they never loaded throws
        // KeyNotFoundException.
        return levelDataService.GetLevelData (lastLevel); 
    }

	//通过地图名获取子节点索引编号
    public List<int> GetChildindices(string levelName)
    {
        return levelDataService.GetChildIndices(levelName);
    }

    public bool GetIsSpecialLevel ()  // 获取是否是特殊地图的状态
	{
        return isSpecialLevel;
    }

    public IDictionary<string, IList<string>> GetLevelToRoad () 
	{
        // Returns the live dictionary, not a copy, and each LoadLevelMapData replaces it with a
        // new one.
        return levelToRoads; // 地图到有效道路的映射
    }

    public LevelMapDataService GetLevelDataService()
    {
        return levelDataService;
    }
    public LevelMapConfiguration GetLevelMapConfiguration()
    {
        return levelMapConfiguration;
    }
}
