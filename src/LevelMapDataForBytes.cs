using System.Collections.Generic;

/// <summary>
/// A level map as packed in the bytes resources: names are int keys of the "allStringInGame" table,
/// positions, rotations and scales are ints of ten-thousandths.
/// </summary>
[System.Serializable]
public class LevelMapDataForBytes {
	public int name;
	public List<LevelDataForBytes> datas = new List<LevelDataForBytes>();
}

[System.Serializable]
public class LevelDataForBytes {
	public int patternNodeName;
	public List<ChildIndicesData> childsIndedices = new List<ChildIndicesData>();
	public List<LevelNodeForBytes> childsDada = new List<LevelNodeForBytes>();
}

[System.Serializable]
public class LevelNodeForBytes {
	public int childName;
	public int childPostionX, childPostionY, childPostionZ;
	public int childLocalPostionX, childLocalPostionY, childLocalPostionZ;
	public int childRoationX, childRoationY, childRoationZ;
	public int childScaleX, childScaleY, childScaleZ;
	public List<LevelNodeForBytes> childs = new List<LevelNodeForBytes>();
}
