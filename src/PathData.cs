/*
 * Stores named lookup tables on a component that also runs in the editor. It keeps two kinds: for
 * each name, a map from int index to triangle lists, and for each name, a list of int points. The
 * maps are flattened into lists of key/triangles entries, a form Unity serializes, unlike
 * Dictionary, and rebuilt on each lookup.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class PathData : MonoBehaviour {

	public List< IndexTriangles > pathIndexTriangleData;

	public List< PointDic > pathPointDicData;

	void Update () {
	}

	/// <summary>
	/// The first entry added under a name wins, and later calls with the same name are ignored. The
	/// triangle lists are stored as the same List objects the caller passed in.
	/// </summary>
	public void AddIndexTrianglesDic(string name,Dictionary< int, List<Triangle > > data)
	{
		if(pathIndexTriangleData == null)
		{
			pathIndexTriangleData = new List< IndexTriangles > ();	
		}
		
		foreach(IndexTriangles td in pathIndexTriangleData)
		{
			if(td.name == name)
				return;
		}
		
		IndexTriangles allTriangleDic = new IndexTriangles();
		allTriangleDic.name = name;
		allTriangleDic.IndexTrianglesLists = new List<IndexTrianglesDic>();
		
		foreach(KeyValuePair< int,List < Triangle > > itd in data)
		{
			IndexTrianglesDic td = new IndexTrianglesDic();
			td.key = itd.Key;
			td.triangles = itd.Value;
			allTriangleDic.IndexTrianglesLists.Add(td);
		}
		pathIndexTriangleData.Add(allTriangleDic);
	}
	/// <summary>
	/// Builds a new Dictionary on every call, so callers should keep the result instead of calling
	/// this repeatedly. An unknown name returns null.
	/// </summary>
	public Dictionary< int, List<Triangle> > GetIndexTrianglesDic(string name)
	{
		foreach(IndexTriangles td in pathIndexTriangleData)
		{
			if(name == td.name)
			{
				Dictionary<int , List< Triangle > > triangleDic = new Dictionary< int , List< Triangle > >();
				for(int i = 0 ; i < td.IndexTrianglesLists.Count ;i ++)
				{
					triangleDic.Add(td.IndexTrianglesLists[i].key , td.IndexTrianglesLists[i].triangles);
				}
				return triangleDic;
			}
		}
		return null;
	}

	/// <summary>
	/// Unlike the triangle data, the points are copied into a new list. A name already present is
	/// again ignored.
	/// </summary>
	public void AddPointDic(string name , IList< int > data)
	{
		if(pathPointDicData == null)
		{
			pathPointDicData = new List< PointDic >();
		}
		
		foreach(PointDic ipoint in pathPointDicData)
		{
			if(ipoint.name == name)
				return;
		}
		PointDic pointDic = new PointDic();
		pointDic.name = name;
		pointDic.listsPoint = new List< int >();
		for(int i = 0 ; i < data.Count ; i ++)
		{
			pointDic.listsPoint.Add(data[i]);
		}
		pathPointDicData.Add(pointDic);
	}
	/// <summary>
	/// Returns the stored list itself, so a change the caller makes alters the stored data.
	/// </summary>
	public IList< int > GetPointDic(string name)
	{
		foreach(PointDic ipoint in pathPointDicData)
		{
			if(name == ipoint.name)
			{
				return ipoint.listsPoint;
			}
		}
		return null;
	}

	void LateUpdate()
	{
		if(!Application.isPlaying)
		{
		}
	}
}
