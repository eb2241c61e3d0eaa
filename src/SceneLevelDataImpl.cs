/*
 * Builds level data by reading level sections laid out as GameObjects in the open scene, as a
 * LevelMapDataService alongside the asset-based loader. CreateLevelMapData parses level_groups.
 * GetLevelMapData then reads the named map resource and expands its groups into level names, their
 * _f variants and fever_road_1. It finds each of these in the scene and converts those carrying an
 * ObstacleSorter. Names become integer ids through GetDataKey and AddGameobjectNameToStringMap,
 * which share switchStringToIntDic and a running counter. Results are stored under each section's
 * name in levelDataDic.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class SceneLevelDataImpl : MonoBehaviour,LevelMapDataService
{
	private static LevelMapDataService _sharedInstance;
	/// <summary>
	/// The first access creates a new GameObject carrying this component, and later accesses return
	/// the same instance.
	/// </summary>
	public static LevelMapDataService ShareSceneLevelDataImpl 
	{
		get
        {
			if (_sharedInstance == null)
            {
                var go = new GameObject("sceneLevelDataImpl gameObject");
                _sharedInstance = go.AddComponent<SceneLevelDataImpl>();
			}
			return _sharedInstance;
		}
	}


    /// <summary>
    /// Group name to level names, rebuilt by every CreateLevelMapData.
    /// </summary>
    private Dictionary<string, List<string>> levelGroupToLevels;
	//存储加载好的地图数据
    private Dictionary<string,LevelData> levelDataDic;

	//数字与字符串转换的字典
	private Dictionary<int,string> switchStringToIntDic = new Dictionary<int, string> ();

	/// <summary>
	/// Last id handed out, so the first new name gets 10001. It is never reset, so ids keep rising
	/// across loads.
	/// </summary>
	int switchStringToIntIndex = 10000;

    // 通过地图序列中的地图名加载地图数据
    public void  CreateLevelMapData(string levelMapName)
    {
        // Same format as LevelManagerImpl parses: a group name followed by its level names,
        // stopping at the first blank line.
        levelGroupToLevels = new Dictionary<string, List<string>>();
        string[] lines = ((TextAsset)(Resources.Load("level_groups"))).text.Split('\n');
        for (int i = 0; i < lines.Length; i++) {
            if (0 == lines[i].Trim().Length) {
                break;
            }
            string[] items = lines[i].Split('\t',' ');
            items = DeleteStringBlank.DeleteBlank(items);
            string key = items[0].Trim();
            if (!levelGroupToLevels.ContainsKey(key)) {
                levelGroupToLevels[key] = new List<string>();
            }
            for (int j = 1; j < items.Length; j++) {
                if (items[j].Trim().Length > 0) {//non-empty level id
                    levelGroupToLevels[key].Add(items[j].Trim());
                }
            }
        }

  
        GetLevelMapData(levelMapName);
    }
	//获取地图数据
	private void GetLevelMapData(string levelMapName)
	{
        List<string> levelGroupName = new List<string>();
		List<string> levelGroupList;
		List<string> levelNameList = new List<string> ();

	
		// The resource name is used as given, with no prefix. The third field of each line is a
		// group name.
		string[] lines = ((TextAsset)(Resources.Load(levelMapName))).text.Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			if (0 == lines[i].Trim().Length)
			{
				break;
			}
			string[] items =lines[i].Split('\t',' ');
			items =DeleteStringBlank.DeleteBlank(items);

            levelGroupName.Add(items[2]);
           
		}

        foreach(string name in levelGroupName)
        {
           
            // Each group must exist in level_groups, or the indexer throws KeyNotFoundException.
            levelGroupList = levelGroupToLevels[name];
            for (int j = 0; j < levelGroupList.Count; j++)
            {
                // A level in several groups is listed several times, while its _f name is added
                // only once because of the Contains check.
                levelNameList.Add(levelGroupList[j]);

                // created fire track in data;
                if (!levelNameList.Contains(levelGroupList[j] + "_f"))
                {
                    levelNameList.Add(levelGroupList[j] + "_f");
                }
            }
        }
        // fever_road_1 is always requested in addition to the map's own levels.
        levelNameList.Add("fever_road_1");


        levelDataDic = new Dictionary<string, LevelData>();
        List<ObstacleSorter> tempMapInScene = new List<ObstacleSorter>();
		//把地图名称读出来合成为一张地图
		foreach(string levelName in levelNameList)
		{
			// GameObject.Find returns only active objects. A name not found is logged and skipped,
			// as is an object without an ObstacleSorter.
			GameObject levelObjectInscen  = GameObject.Find(levelName);

            if (levelObjectInscen ==null) 
			{
				Debug.LogError("tempMapInscene=null!!!!   "+levelName);
			}
			if(levelObjectInscen !=null)
			{
                if (levelObjectInscen.GetComponent<ObstacleSorter>() != null)
                {
                    tempMapInScene.Add(levelObjectInscen.GetComponent<ObstacleSorter>());
                }
              
			}
		}
		foreach(ObstacleSorter levelSection in tempMapInScene)
		{
			
            //地图名称

            LevelData levelDataSinger= ReadLevelDataDataInSence (levelSection.gameObject);

            // levelName is the id GetDataKey gave the object's name, so keyStr is that name again.
            // The first section stored under a name wins, which drops repeats from levelNameList.
            string keyStr = GetObjectNameWithIndex(levelDataSinger.levelName);

            if (!levelDataDic.ContainsKey (keyStr)) 
			{
                levelDataDic.Add (keyStr, levelDataSinger);
            } 
		}

    }

    //场景数据
    LevelData ReadLevelDataDataInSence(GameObject sorterObject)
    {

        LevelData levelSection = new LevelData();


		// GetDataKey returns an id without recording it, so AddGameobjectNameToStringMap must
		// follow before the next name is keyed. Example: a gets 10001 and is added, b gets 10002,
		// and a later a is found again as 10001 by the scan.
		int nameIndex = GetDataKey (sorterObject.name);

		levelSection.levelName = nameIndex;

		AddGameobjectNameToStringMap (sorterObject.name,nameIndex);

        ObstacleSorter sortObject = sorterObject.GetComponent<ObstacleSorter>();

        if (sortObject == null)
        {
           Debug.LogError("sorterObject   is not addcompenet  ObstacleSorter");
        }
        else
        {
            IList<ChildIndicesData> childIndicesList = new List<ChildIndicesData>();
            for(int i = 0;i< sortObject.childIndices.Length;i++)
            {
                ChildIndicesData velendIndices = new ChildIndicesData();
                velendIndices.index = sortObject.childIndices[i];
                childIndicesList.Add(velendIndices);
            }

            levelSection.levelChildindicesList = childIndicesList;
        }

        levelSection.levelNodeList = new List<LevelNode>();

		// Each direct child of the section becomes one node, in transform order.
		for (int k = 0; k <  sortObject.transform.childCount; k ++) 
		{
			LevelNode levelNode1Demo = GetChildNodeData (sorterObject.transform.GetChild (k).gameObject);
    
            levelSection.levelNodeList.Add(levelNode1Demo);
		}
        return levelSection;
    }

    public LevelNode GetChildNodeData(GameObject obj)
    {
        LevelNode levelNode = new LevelNode();
        Transform levelTranform = obj.transform;

		int nameIndex = GetDataKey (levelTranform.gameObject.name);

		levelNode.levelNodeName = nameIndex;

		AddGameobjectNameToStringMap (levelTranform.gameObject.name,nameIndex);

        // Multiplying by 10000 and dividing by 10000f leaves the value as it was, up to float
        // rounding. Positions are therefore stored in plain units, not in the scaled form the
        // bytes loader divides down.
        levelNode.levelNodePostionX = levelTranform.position.x*10000/10000f;
        levelNode.levelNodePostionY = levelTranform.position.y*10000/10000f;
        levelNode.levelNodePostionZ = levelTranform.position.z*10000/10000f;

        levelNode.levelNodeLocalPostionX = levelTranform.localPosition.x*10000/10000f;
        levelNode.levelNodeLocalPostionY = levelTranform.localPosition.y*10000/10000f;
        levelNode.levelNodeLocalPostionZ = levelTranform.localPosition.z*10000/10000f;

        // Rotation is world-space Euler angles and scale is lossyScale, the world scale. Positions
        // are stored both in world and in local space.
        levelNode.levelNodeRoationX = levelTranform.eulerAngles.x*10000/10000f;
        levelNode.levelNodeRoationY = levelTranform.eulerAngles.y*10000/10000f;
        levelNode.levelNodeRoationZ = levelTranform.eulerAngles.z*10000/10000f;

        levelNode.levelNodeScaleX = levelTranform.lossyScale.x*10000/10000f;
        levelNode.levelNodeScaleY = levelTranform.lossyScale.y*10000/10000f;
        levelNode.levelNodeScaleZ = levelTranform.lossyScale.z*10000/10000f;

        levelNode.levelNodeChilds = new List<LevelNode>();

        // Only children of objects tagged composite are read, and only one level deep.
        if(obj.tag == "composite")
        {
            for (int m = 0; m < levelTranform.childCount; m++)
            {
                LevelNode levelNodeChildNode1Demo = GetScondLayerLevelNodeData(levelTranform.GetChild(m).gameObject);
                levelNode.levelNodeChilds.Add(levelNodeChildNode1Demo);
            }
        }
       
        return levelNode;
    }

    private LevelNode GetScondLayerLevelNodeData(GameObject obj)
    {
        LevelNode levelNodeChildNode1Demo = new LevelNode();
        Transform m2Transform = obj.transform;

		int nameIndex = GetDataKey (m2Transform.gameObject.name);

		levelNodeChildNode1Demo.levelNodeName = nameIndex;

		AddGameobjectNameToStringMap (m2Transform.gameObject.name,nameIndex);

        levelNodeChildNode1Demo.levelNodePostionX = m2Transform.position.x*10000/10000f;
        levelNodeChildNode1Demo.levelNodePostionY = m2Transform.position.y*10000/10000f;
        levelNodeChildNode1Demo.levelNodePostionZ = m2Transform.position.z*10000/10000f;

        levelNodeChildNode1Demo.levelNodeLocalPostionX = m2Transform.localPosition.x*10000/10000f;
        levelNodeChildNode1Demo.levelNodeLocalPostionY = m2Transform.localPosition.y*10000/10000f;
        levelNodeChildNode1Demo.levelNodeLocalPostionZ = m2Transform.localPosition.z*10000/10000f;

        levelNodeChildNode1Demo.levelNodeRoationX = m2Transform.eulerAngles.x*10000/10000f;
        levelNodeChildNode1Demo.levelNodeRoationY = m2Transform.eulerAngles.y*10000/10000f;
        levelNodeChildNode1Demo.levelNodeRoationZ = m2Transform.eulerAngles.z*10000/10000f;

        levelNodeChildNode1Demo.levelNodeScaleX = m2Transform.lossyScale.x*10000/10000f;
        levelNodeChildNode1Demo.levelNodeScaleY = m2Transform.lossyScale.y*10000/10000f;
        levelNodeChildNode1Demo.levelNodeScaleZ = m2Transform.lossyScale.z*10000/10000f;

        return levelNodeChildNode1Demo;
    }


	int GetDataKey(string stringData)
	{
		// ContainsValue and the scan below are both linear in the table size, so keying n names
		// takes time on the order of n squared.
		if(!switchStringToIntDic.ContainsValue(stringData))
		{

			switchStringToIntIndex ++;


		}
		else
		{
			foreach(KeyValuePair<int,string> pair in switchStringToIntDic)
			{
				if(pair.Value == stringData)
				{
					return pair.Key;
				}
			}
		}


		// Reached only for a name not yet in the table, returning the freshly incremented counter.
		return switchStringToIntIndex;
	}

	void AddGameobjectNameToStringMap(string stringData,int indexKey)
	{
		// A name already present keeps its first id, so a repeated name never adds a second key.
		if(!switchStringToIntDic.ContainsValue(stringData))
		{
			switchStringToIntDic.Add(indexKey, stringData);
		}
	}

	//根据整形转化获取物理名
	public string GetObjectNameWithIndex(int indexId)
	{
		// Throws KeyNotFoundException for an id that was never recorded through
		// AddGameobjectNameToStringMap.
		return switchStringToIntDic [indexId];
	}

    public List<int> GetChildIndices(string levelName)
    {
        // Builds a new list on each call from the stored section, so changing it leaves stored
        // data untouched. An unknown name throws KeyNotFoundException.
        List<int> childIndices = new List<int>();
        for (int j = 0; j < levelDataDic[levelName].levelChildindicesList.Count; j++)
        {
            childIndices.Add(levelDataDic[levelName].levelChildindicesList[j].index);
        }
        return childIndices;
    }

    // 根据地图文件加载出对应的OBJECTS ，切换地图
    public LevelData GetLevelData(string levelName)
    {
        // Keys are the scene object names found during the last CreateLevelMapData, including _f
        // variants and fever_road_1 when they exist in the scene.
        return levelDataDic[levelName];
    }

}
