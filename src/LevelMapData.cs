/*
 * Serializable data classes describe a level map as a tree: a map holds levels, each level holds
 * child index entries and root nodes, and each node stores its transform as separate float
 * components.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChildIndicesData{
	public int index;
}

[System.Serializable]
public class LevelData{
	public int levelName;
	public IList<ChildIndicesData> levelChildindicesList;
	public IList<LevelNode> levelNodeList;

}


[System.Serializable]
public class LevelMapData{
	public int levelMapName;
	public IList<LevelData> levelDataList;

}


[System.Serializable]
public class LevelNode{
	public int levelNodeName;
	public float levelNodePostionX;
	public float levelNodePostionY;
	public float levelNodePostionZ;
	public float levelNodeLocalPostionX;
	public float levelNodeLocalPostionY;
	public float levelNodeLocalPostionZ;
	public float levelNodeRoationX;
	public float levelNodeRoationY;
	public float levelNodeRoationZ;
	public float levelNodeScaleX;
	public float levelNodeScaleY;
	public float levelNodeScaleZ;
	/// <summary>
	/// Nodes nest through this list, so a level's node tree may be any depth.
	/// </summary>
	public IList<LevelNode> levelNodeChilds;
}
