/*
 * Serializable containers for named groups of integer keys, each holding a list of triangles, and
 * named lists of integer point indices.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security.Cryptography;
using System;

[System.Serializable]
public class IndexTrianglesDic{
	public int key;
	public List<Triangle> triangles;
}

[System.Serializable]
public class IndexTriangles {   
	public string name;
	public List<IndexTrianglesDic> IndexTrianglesLists;
}

[System.Serializable]
public class PointDic {   
	public string name;
	public List<int> listsPoint;
}
