/*
 * Turns pre-serialized level map assets into LevelData records that other code looks up by section
 * name. CreateLevelMapData is the entry point. It fills the id-to-name table from the
 * allStringInGame JSON once. ReadLevelMapData then deserializes the requested map, SwitchData
 * converts its sections into the shared levelMapData, and LoadConmonPatternData appends the common
 * sections and indexes everything into levelDataDic and mapChilds. Names travel as integer ids
 * throughout, so each name is resolved through switchStringToIntDic, and the getters work only
 * after CreateLevelMapData has run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BytesLevelDataImpl : LevelMapDataService
{
	//存储加载好的地图数据
    private Dictionary<string, LevelData> levelDataDic = new Dictionary<string, LevelData> ();

	//数字与字符串转换的字典
	private Dictionary<int, string> switchStringToIntDic = new Dictionary<int, string> ();

	//获取prefabs合集
	private Dictionary<string, List<int>> mapChilds = new Dictionary<string, List<int>> ();

	//状态初始化
	private bool switchStringToIntisinit = false;
	private bool normalLevelMapIsinit = false;
	/// <summary>
	/// Cache for plevel_map, so the default map is deserialized once and reused on later loads of
	/// level_map. Other maps are read from their asset every time.
	/// </summary>
	LevelMapDataForBytes levelMaplevelData;
	/// <summary>
	/// Rebuilt on each ReadLevelMapData. SwitchData appends into its levelDataList, so it must
	/// exist before any SwitchData call.
	/// </summary>
	LevelMapData levelMapData;

    public void CreateLevelMapData(string levelMapName)
   {
		//字符串首次全部转int
		if (!switchStringToIntisinit) 
		{
			// Resources.Load returns null for a missing asset, so the as-cast yields null and
			// .text throws NullReferenceException.
			TextAsset allStringInGame = Resources.Load ("allStringInGame") as TextAsset;

			List<StringData> allStringInGameList = LitJson.JsonMapper.ToObject<List<StringData>> (allStringInGame.text);
			//数字到字符串对应记录字典
			for (int i = 0; i < allStringInGameList.Count; i++) 
			{
				if (!switchStringToIntDic.ContainsKey (allStringInGameList [i].index)) 
				{
					switchStringToIntDic.Add (allStringInGameList [i].index, allStringInGameList [i].stringValue);
				} 
			}
			switchStringToIntisinit = true;
		}


		//开始读取整个地图
		ReadLevelMapData (levelMapName);
    }

	private void ReadLevelMapData(string levelMapName)
	{



		// This instance only supplies the type to the deserializer in the else branch; both
		// branches replace it.
		LevelMapDataForBytes levelData = new LevelMapDataForBytes();

		//程序第一次加载默认的地图
		if (levelMapName == "level_map") 
		{
			// plevel_map is read on the first request only. SwitchData only reads
			// levelMaplevelData, so later requests can reuse it unchanged.
			if(!normalLevelMapIsinit)
			{
				//情况一，读取默认地图
				ReadLevelMapDetailData ();
			}
			levelData=levelMaplevelData;

		} 
		else
		{

			//情况二
			// 		1、读取数据	
			byte[]  levelDataText = (Resources.Load ("p"+levelMapName) as TextAsset).bytes;
			// Asset names carry a p prefix, so a map named forest loads the resource pforest, just
			// as level_map loads plevel_map. The whole buffer is passed, offset 0 through its
			// length.
			levelData = (LevelMapDataForBytes)Serializer.BytesToObjectFastNew(levelDataText,levelData.GetType(), 0,levelDataText.Length);
		}




		// 		2、解析数据	
		levelMapData = new LevelMapData();

		//进度名赋值
		levelMapData.levelMapName = levelData.name;
		//数据创建
		levelMapData.levelDataList = new List<LevelData> ();

		// Sections are converted before child indices are recorded. In the loop, a name already
		// present from a previous map keeps its old list.
		SwitchData (levelData);
		foreach(LevelDataForBytes levelDataDemo in levelData.datas)
		{
			List<int> childIndices = new List<int> ();

			for (int j = 0; j < levelDataDemo.childsIndedices.Count ; j++) 
			{
				childIndices.Add (levelDataDemo.childsIndedices [j].index);
			}

			if (!mapChilds.ContainsKey (GetObjectNameWithIndex(levelDataDemo.patternNodeName))) 
			{
				mapChilds.Add (GetObjectNameWithIndex(levelDataDemo.patternNodeName), childIndices);
			} 

		}


		// 加载通用地图数据
		LoadConmonPatternData ();


	}

	//根据整形转化获取物理名
	public string GetObjectNameWithIndex(int indexId)
	{
		// Throws KeyNotFoundException when the id is absent from allStringInGame, so every
		// patternNodeName and levelName in the loaded data needs an entry there.
		return switchStringToIntDic [indexId];
	}

	public List<int> GetChildIndices (string levelName) 
	{
		// Returns the stored list itself, so a caller that changes it changes what later calls
		// see. An unknown name throws KeyNotFoundException.
		return mapChilds [levelName];
	}

    public LevelData GetLevelData(string levelName)
   {
        // A name found in neither the loaded map nor the common map throws KeyNotFoundException.
        return levelDataDic[levelName];
    }


	/// <summary>
	/// Reads the level map detail data.
	/// </summary>
	private void ReadLevelMapDetailData()
	{
		levelMaplevelData = new LevelMapDataForBytes ();
		byte[]  levelDataText = (Resources.Load ("plevel_map") as TextAsset).bytes;
		levelMaplevelData = (LevelMapDataForBytes)Serializer.BytesToObjectFastNew(levelDataText,levelMaplevelData.GetType(), 0,levelDataText.Length);

		normalLevelMapIsinit = true;
	}

	private void LoadConmonPatternData ()
	{
		// Start time for the elapsed seconds reported at the end. That timing message goes through
		// Debug.LogError.
		float liveTimes_Conmon = Time.realtimeSinceStartup;

		LevelMapDataForBytes levelData = new LevelMapDataForBytes();
		byte[]  levelDataText = (Resources.Load ("plevel_map_common") as TextAsset).bytes;
		levelData = (LevelMapDataForBytes)Serializer.BytesToObjectFastNew(levelDataText,levelData.GetType(), 0,levelDataText.Length);
		// Common sections are appended to the same levelMapData after the map's own. In the
		// indexing loop below, a map section therefore wins over a common section with the same
		// name.
		SwitchData (levelData);
		foreach(LevelDataForBytes levelDataDemo in levelData.datas)
		{
			
			List<int> childIndices = new List<int> ();
			
			for (int j = 0; j < levelDataDemo.childsIndedices.Count ; j++) 
			{
				childIndices.Add (levelDataDemo.childsIndedices [j].index);
			}
			
			if (!mapChilds.ContainsKey (GetObjectNameWithIndex(levelDataDemo.patternNodeName))) 
			{
				mapChilds.Add (GetObjectNameWithIndex(levelDataDemo.patternNodeName), childIndices);
			} 
			
		}

		// Walks map and common sections together, adding only names not yet in levelDataDic.
		foreach(LevelData levelSection in levelMapData.levelDataList)
		{
			
			string keyStr= GetObjectNameWithIndex(levelSection.levelName);
			
			if (!levelDataDic.ContainsKey (keyStr)) 
			{
				
				levelDataDic.Add (keyStr, levelSection);
			} 
			
		}
		Debug.LogError ("the time of chang1e common byte data to string is  ==="+(Time.realtimeSinceStartup-liveTimes_Conmon));
	}


	/// <summary>
	/// Converts bytes data to LevelData.
	/// </summary>
	/// <param name="data">Data.</param>
	private void SwitchData(LevelMapDataForBytes data)
	{
		foreach (LevelDataForBytes levelDataSection in data.datas) 
		{
			// Each byte section becomes one LevelData whose levelName stays an id; callers resolve
			// it with GetObjectNameWithIndex.
			LevelData levelData = new LevelData();

			levelData.levelName = levelDataSection.patternNodeName;

			levelData.levelChildindicesList = new List<ChildIndicesData> ();
			for (int j = 0; j < levelDataSection.childsIndedices.Count; j++) 
			{
				ChildIndicesData childIndex = new ChildIndicesData();
				childIndex.index = levelDataSection.childsIndedices [j].index;
				levelData.levelChildindicesList.Add (childIndex);
			}

			levelData.levelNodeList = new List<LevelNode> ();
			for (int i = 0; i < levelDataSection.childsDada.Count; i++) 
			{
				LevelNode levelNodeDemo = new LevelNode();
				// Each stored value is 10000 times the value used, so dividing by 10000f restores
				// it. For example, 12345 becomes 1.2345 and -500 becomes -0.05.
				levelNodeDemo.levelNodeLocalPostionX = levelDataSection.childsDada [i].childLocalPostionX/10000f;
				levelNodeDemo.levelNodeLocalPostionY = levelDataSection.childsDada [i].childLocalPostionY/10000f;
				levelNodeDemo.levelNodeLocalPostionZ = levelDataSection.childsDada [i].childLocalPostionZ/10000f;
				levelNodeDemo.levelNodePostionX = levelDataSection.childsDada [i].childPostionX/10000f;
				levelNodeDemo.levelNodePostionY = levelDataSection.childsDada [i].childPostionY/10000f;
				levelNodeDemo.levelNodePostionZ = levelDataSection.childsDada [i].childPostionZ/10000f;
				levelNodeDemo.levelNodeRoationX = levelDataSection.childsDada [i].childRoationX/10000f;
				levelNodeDemo.levelNodeRoationY = levelDataSection.childsDada [i].childRoationY/10000f;
				levelNodeDemo.levelNodeRoationZ = levelDataSection.childsDada [i].childRoationZ/10000f;
				levelNodeDemo.levelNodeScaleX = levelDataSection.childsDada [i].childScaleX/10000f;
				levelNodeDemo.levelNodeScaleY = levelDataSection.childsDada [i].childScaleY/10000f;
				levelNodeDemo.levelNodeScaleZ = levelDataSection.childsDada [i].childScaleZ/10000f;
				levelNodeDemo.levelNodeName = levelDataSection.childsDada [i].childName;
				// Only one nested layer is converted. Each second-layer node gets an empty
				// levelNodeChilds, so the resulting tree is at most two levels deep.
				levelNodeDemo.levelNodeChilds = new List<LevelNode> ();

				if (levelDataSection.childsDada [i].childs.Count != 0) 
				{
					for (int j = 0; j < levelDataSection.childsDada [i].childs.Count; j++) 
					{
						LevelNode levelNodeDemoNextLayers = new LevelNode();
						levelNodeDemoNextLayers.levelNodeLocalPostionX = levelDataSection.childsDada [i].childs[j].childLocalPostionX/10000f;
						levelNodeDemoNextLayers.levelNodeLocalPostionY = levelDataSection.childsDada [i].childs[j].childLocalPostionY/10000f;
						levelNodeDemoNextLayers.levelNodeLocalPostionZ = levelDataSection.childsDada [i].childs[j].childLocalPostionZ/10000f;
						levelNodeDemoNextLayers.levelNodePostionX = levelDataSection.childsDada [i].childs[j].childPostionX/10000f;
						levelNodeDemoNextLayers.levelNodePostionY = levelDataSection.childsDada [i].childs[j].childPostionY/10000f;
						levelNodeDemoNextLayers.levelNodePostionZ = levelDataSection.childsDada [i].childs[j].childPostionZ/10000f;
						levelNodeDemoNextLayers.levelNodeRoationX = levelDataSection.childsDada [i].childs[j].childRoationX/10000f;
						levelNodeDemoNextLayers.levelNodeRoationY = levelDataSection.childsDada [i].childs[j].childRoationY/10000f;
						levelNodeDemoNextLayers.levelNodeRoationZ = levelDataSection.childsDada [i].childs[j].childRoationZ/10000f;
						levelNodeDemoNextLayers.levelNodeScaleX = levelDataSection.childsDada [i].childs[j].childScaleX/10000f;
						levelNodeDemoNextLayers.levelNodeScaleY = levelDataSection.childsDada [i].childs[j].childScaleY/10000f;
						levelNodeDemoNextLayers.levelNodeScaleZ = levelDataSection.childsDada [i].childs[j].childScaleZ/10000f;
						levelNodeDemoNextLayers.levelNodeName = levelDataSection.childsDada [i].childs[j].childName;
						levelNodeDemoNextLayers.levelNodeChilds = new List<LevelNode> ();
						levelNodeDemo.levelNodeChilds.Add (levelNodeDemoNextLayers);
					}

				}

				levelData.levelNodeList.Add (levelNodeDemo);
			}

			// Appends rather than replaces, which is why the common sections follow the map's
			// sections in levelDataList.
			levelMapData.levelDataList.Add (levelData);
		}
	}





}
