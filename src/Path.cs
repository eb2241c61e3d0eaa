/*
 * Builds and serves the ordered center-line points of a road mesh. In the editor, LateUpdate calls
 * CreateData each frame. CreateData maps every vertex index to the triangles that use it, walks
 * from a start vertex to its nearest unvisited neighbour to pick center indices, and hands both
 * tables to the PathData component on the "CreatPathData" object under the parent's name. In play
 * mode, Awake instead fetches the two tables back from PathData and subscribes to the road-removal
 * notifications. Callers read world positions of center points through GetPathElement, which
 * caches them until CorrectPath clears the cache, and derive direction vectors with GetU, GetV and
 * GetUp.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class Triangle{
	public int onePiont; 
	public int secondePoint; 
	public int threePoint; 
}
public class triAngle
{
	public int firstPointIndex;//三角形的第一个点
	public int secondPointIndex;//三角形的第二个点
	public int thirdPointIndex;//三角形的第三个点
}	
[ExecuteInEditMode]
public class Path : MonoBehaviour,IComparer{
			public bool isLeft;
			public bool isRight;
			public Mesh mesh;		
			public Vector3[] vertices;
			private Vector3[] normals;
	public int height;
			public bool freezeLeftRight;
	private bool isCreate = true;
	/// <summary>
	/// Each triangle object is shared by the lists of all three of its vertices.
	/// </summary>
	private Dictionary<int,List<Triangle>> indexTriangles;  //CreatePathData以所有索引为键，其对应的Triangle三角形组为值，建立的一个集合
	public float roadWidthFactor = 1;
    private int pathLength = -1;//路面顶点的总数
	public float roadLength = 116f;
	/// <summary>
	/// GetPathLength, GetPathElement, GetU and GetV all index into this ordered list of vertex
	/// indices.
	/// </summary>
	public IList<int> point = new List<int>();//中心索引集合

	public int[] rightPath;//只存存索引
	/// <summary>
	/// GetUp reads the stored u and v, so GetU and GetV must run before it.
	/// </summary>
	public Vector3 u;//两个向量来计算法线
	public Vector3 v;
	public Vector3 up;//所怜悯前点的法线
	/// <summary>
	/// Both arguments must be boxed ints holding vertex indices.
	/// </summary>
	public int Compare(object x, object y) {//给数组组件
		int _x = (int)x;
		int _y = (int)y;
		Vector3 Vx = transform.TransformPoint(vertices[_x]);//将数组中的值存在这两个向量中
		return Vx.z.CompareTo(transform.TransformPoint(vertices[_y]).z);//按z升序排序，小到大
	}	
	private void Sort(int[] verticesIdx)//排序
	{
		System.Array.Sort(verticesIdx,this);	
	}
			
	/// <summary>
	/// Keeps every vertex whose world z is at or below the lowest seen so far. Of the last two
	/// kept, it picks the one with the greater world x. Vertex 0 is always kept first, so at least
	/// one other vertex must reach that z, or lowestPoints[Count-2] throws. Example: z values 5, 3, 3
	/// keep 0, 1, 2, and 1 is compared with 2.
	/// </summary>
	private int getFirstPointIndex(Mesh mesh)
	{
                IList<int> lowestPoints = new List<int>();
		Vector3 fisrstPoint = mesh.vertices[0];
		int fisrstPointIndex = -1;
		for(int i = 0;i<mesh.vertexCount;i++)
		{                     
	            if(transform.TransformPoint(mesh.vertices[i]).z <= transform.TransformPoint(fisrstPoint).z)  
                  {
		       lowestPoints.Add(i);
                     fisrstPoint = mesh.vertices[i];
                  }
		}
		int firstIndexPoint = lowestPoints[lowestPoints.Count-1];
		int secIndexPoint = lowestPoints[lowestPoints.Count-2];
		if(transform.TransformPoint(mesh.vertices[firstIndexPoint]).x > transform.TransformPoint(mesh.vertices[secIndexPoint]).x)
		{
			fisrstPointIndex = firstIndexPoint;
		}
		else
		{
			fisrstPointIndex = secIndexPoint;
		}
		return fisrstPointIndex;
	}

	/// <summary>
	/// Vertex 0 is taken first. A later vertex replaces the current pick only when its world z is
	/// greater and its world x is not smaller, so the result is the last vertex of that rising
	/// chain in index order.
	/// </summary>
	private int getLastPointIndex(Mesh mesh)
	{
		int lastPointIndex = -1;
		Vector3 fisrstPoint = mesh.vertices[0];
		for (int i = 0; i < mesh.vertexCount; i++)
		{
			if (lastPointIndex != -1)
			{
				if (transform.TransformPoint(mesh.vertices[i]).z <= transform.TransformPoint(fisrstPoint).z
				    || (transform.TransformPoint(mesh.vertices[i]).x < transform.TransformPoint(fisrstPoint).x))
					continue;
			}

			fisrstPoint = vertices[i];
			lastPointIndex = i;
		}
		return lastPointIndex;
	}
	private IList<triAngle> getTriangle(Mesh mesh)
	{
		int[] trianglesIndex = mesh.triangles;
		int be = trianglesIndex.Length;
		IList<triAngle> trianglesAngle = new List<triAngle>(be/3);	
		for(int i = 0; i < be/3; i++)
		{
			triAngle triangle = new triAngle();
			triangle.firstPointIndex = trianglesIndex[3*i+0];
			triangle.secondPointIndex = trianglesIndex[3*i+1];
			triangle.thirdPointIndex = trianglesIndex[3*i+2];
			trianglesAngle.Add(triangle);
		}
		return trianglesAngle;
	}	
	/// <summary>
	/// Returns the distinct other vertices of every triangle that contains index, in the order
	/// first met, or an empty list when no triangle uses it.
	/// </summary>
	private IList<int> getNearIndex(int index,IList<triAngle> Triangle)//输入顶点的索引大小和三角形，返回最近的数值
	{
		IList<int> nextPointIndex = new List<int>();
		for(int i = 0;i<Triangle.Count;i++)
		{
			if(index == Triangle[i].firstPointIndex)
			{
				if (!nextPointIndex.Contains(Triangle[i].secondPointIndex))  
				{
					nextPointIndex.Add(Triangle[i].secondPointIndex);    
				}
				if (!nextPointIndex.Contains(Triangle[i].thirdPointIndex))
				{
					nextPointIndex.Add(Triangle[i].thirdPointIndex);    
				}
			}
			else if(index == Triangle[i].secondPointIndex)
			{
				if (!nextPointIndex.Contains(Triangle[i].firstPointIndex))    
				{
					nextPointIndex.Add(Triangle[i].firstPointIndex);    
				}
				if (!nextPointIndex.Contains(Triangle[i].thirdPointIndex))   
				{
					nextPointIndex.Add(Triangle[i].thirdPointIndex);    
				}
			}
			else if(index == Triangle[i].thirdPointIndex)
			{
				if(!nextPointIndex.Contains(Triangle[i].firstPointIndex))    
				{
					nextPointIndex.Add(Triangle[i].firstPointIndex);    
				}
				if(!nextPointIndex.Contains(Triangle[i].secondPointIndex))    
				{
					nextPointIndex.Add(Triangle[i].secondPointIndex);    
				}
			}			
		}
		return nextPointIndex;		
	}
	private void debugLogNearPoint(int index,IList<triAngle> Triangle)
	{
	       for(int i = 0;i<getNearIndex(index,Triangle).Count;i++)
		{
			Debug.LogError(getNearIndex(index,Triangle)[i]);
		}
	}			
	/// <summary>
	/// Only one entry is dropped: the last position in beCleared whose value appears in toClear.
	/// Example: beCleared [4, 7, 9] and toClear [4, 9] give [4, 7]. If nothing matches,
	/// clearedIndex stays -1 and the whole list comes back.
	/// </summary>
	private IList<int> clearNearPointIndex(IList<int> beCleared,IList<int> toClear)//清除重复的索引
	{
		IList<int> remaining = new List<int>();
		int clearedIndex = -1;
		for(int i = 0; i<beCleared.Count; i++)
		{
			for(int j = 0;j<toClear.Count;j++)
			{
				if(beCleared[i] == toClear[j])
				{
					clearedIndex = i;
				}
			}
		}
		for(int k = 0;k<beCleared.Count;k++)
		{
			if(k != clearedIndex)
			{
				remaining.Add(beCleared[k]);
			}
		}
		return remaining;
	}
	private void debugLogPoint(int index)
	{
		Debug.LogError(transform.TransformPoint(vertices[index]).x + "++" + transform.TransformPoint(vertices[index]).y+"++" + transform.TransformPoint(vertices[index]).z);
	}
	/// <summary>
	/// The matrix side is the triangle count plus 2, which equals the vertex count of a strip, so
	/// every vertex index must be below it. Entries start at 1024 to mark no edge. Each triangle
	/// fills three directed pairs with local-space lengths, and the reverse directions keep 1024
	/// unless another triangle sets them.
	/// </summary>
	private float[,] getDistance(Mesh mesh,IList<triAngle> triangleList)//建立一个拓扑图
	{
		int totalPoint = triangleList.Count + 2;
		float[,] d = new float[totalPoint,totalPoint];
		for(int i = 0;i<totalPoint;i++)
		{
			for(int j = 0;j<totalPoint;j++)
			{
				d[i,j] = 1024;
			}
		}
		for(int i = 0;i<triangleList.Count;i++)
		{                        
			d[triangleList[i].firstPointIndex,triangleList[i].secondPointIndex] = Vector3.Distance
				(mesh.vertices[triangleList[i].firstPointIndex],mesh.vertices[triangleList[i].secondPointIndex]);
			d[triangleList[i].firstPointIndex,triangleList[i].thirdPointIndex] = Vector3.Distance
				(mesh.vertices[triangleList[i].firstPointIndex],mesh.vertices[triangleList[i].thirdPointIndex]);
			d[triangleList[i].thirdPointIndex,triangleList[i].secondPointIndex] = Vector3.Distance
				(mesh.vertices[triangleList[i].thirdPointIndex],mesh.vertices[triangleList[i].secondPointIndex]);
		}
		return d;
	}    
	/// <summary>
	/// Each step adds one index. With an even vertex count n the walk takes n/2 - 1 steps, so 10
	/// vertices give 5 points. With odd n it takes (n-1)/2 - 1 steps when the start vertex has 3
	/// neighbours and (n+1)/2 - 1 steps when it has 2, so 11 vertices give 5 or 6 points. Any other
	/// odd case returns only the start point.
	/// </summary>
	private IList<int> getPointListIndex(Mesh mesh,float[,] distance)
	{
		int firstPointIndex = getFirstPointIndex(mesh);
		int tmpIndex = firstPointIndex;
		int totalPoint = mesh.vertexCount;
		// The first step's running minimum starts from this matrix entry; after each pick it
		// resets to 1024.
		float averageDistance = distance[firstPointIndex,totalPoint-1];
		Vector3[] point = mesh.vertices;
		IList<int> neighbourPoint = new List<int>();
		IList<int> pointList = new List<int>();
		pointList.Add(firstPointIndex);
		if(mesh.vertexCount % 2 == 0)
		{
			int nextIndex = 0;
			for(int j = 0;j < mesh.vertexCount/2-1;j++)
			{               
				neighbourPoint = getNearIndex(tmpIndex,getTriangle(mesh));
				neighbourPoint = clearNearPointIndex(neighbourPoint,pointList);
				for(int t = 0;t < neighbourPoint.Count;t++)
				{
					if(averageDistance > Vector3.Distance(point[tmpIndex],point[neighbourPoint[t]]))
					{
						averageDistance = Vector3.Distance(point[tmpIndex],point[neighbourPoint[t]]);
					}
					if(pointList.Contains(neighbourPoint[t]))
					{
						Debug.LogError("!!!!!!");
					}
				}
				// The neighbour whose distance equals the minimum is appended and becomes the next
				// vertex. Clearing the list ends this loop after the first match, and if none
				// matches, nextIndex keeps its previous value.
				for(int k = 0; k<neighbourPoint.Count;k++)
				{
					if(averageDistance == Vector3.Distance(point[tmpIndex],point[neighbourPoint[k]]))
					{
						pointList.Add(neighbourPoint[k]);
						nextIndex = neighbourPoint[k];
						neighbourPoint.Clear();
						averageDistance = 1024;
					}
				}
				tmpIndex = nextIndex;
			}
		}
		else if(mesh.vertexCount % 2 != 0 && getNearIndex(firstPointIndex,getTriangle(mesh)).Count == 3)
		{
			int nextIndex = 0;
			for(int j = 0; j < (mesh.vertexCount-1)/2 - 1;j++)
			{               
				neighbourPoint = getNearIndex(tmpIndex,getTriangle(mesh));
				neighbourPoint = clearNearPointIndex(neighbourPoint,pointList);
				for(int t = 0;t < neighbourPoint.Count;t++)
				{
					if(averageDistance > Vector3.Distance(point[tmpIndex],point[neighbourPoint[t]]))
					{
						averageDistance = Vector3.Distance(point[tmpIndex],point[neighbourPoint[t]]);
					}
				}
				for(int k = 0; k<neighbourPoint.Count;k++)
				{
					if(averageDistance == Vector3.Distance(point[tmpIndex],point[neighbourPoint[k]]))
					{
						pointList.Add(neighbourPoint[k]);
						nextIndex = neighbourPoint[k];
						neighbourPoint.Clear();
						averageDistance = 1024;
					}
				}
				tmpIndex = nextIndex;
			}
		}
		else if(mesh.vertexCount % 2 != 0 && getNearIndex(firstPointIndex,getTriangle(mesh)).Count == 2)
		{
			int nextIndex = 0;
			for(int j = 0;j < (mesh.vertexCount +1)/2 -1;j++)
			{               
				neighbourPoint = getNearIndex(tmpIndex,getTriangle(mesh));
				neighbourPoint = clearNearPointIndex(neighbourPoint,pointList);
				for(int t = 0;t < neighbourPoint.Count;t++)
				{
					if(averageDistance > Vector3.Distance(point[tmpIndex],point[neighbourPoint[t]]))
					{
						averageDistance = Vector3.Distance(point[tmpIndex],point[neighbourPoint[t]]);
					}
				}
				for(int k = 0; k<neighbourPoint.Count;k++)
				{
					if(averageDistance == Vector3.Distance(point[tmpIndex],point[neighbourPoint[k]]))
					{
						pointList.Add(neighbourPoint[k]);
						nextIndex = neighbourPoint[k];
						neighbourPoint.Clear();
						averageDistance = 1024;
					}
				}
				tmpIndex = nextIndex;
			}
		}
		return pointList;
	}
             
	private IDictionary<int,Vector3> pathDict = new Dictionary<int,Vector3>();
	/// <summary>
	/// This setup runs only in play mode; in the editor, CreateData fills the same fields.
	/// </summary>
	void Awake(){
		if(Application.isPlaying){
			NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_REMOVE_ROAD);
			NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_REMOVE_ROAD_SPLIT_LEFT);
			NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_REMOVE_ROAD_SPLIT_RIGHT);
				
			mesh = GetComponent<MeshFilter>().sharedMesh;//从path组件中获取mesh
			mesh.RecalculateNormals();//计算网格的法线
			vertices = mesh.vertices;//获取mesh的顶点
			normals = mesh.normals;//获取mesh的法线
			pathLength = vertices.Length / 2;
			indexTriangles = new Dictionary<int,List<Triangle>>();//建立Triangle的类数组
			CorrectPath();//清理Dictionary的内存
				
				
			// Example: a parent named "road (Clone)" gives the key "road". The dictionary created
			// above is then replaced by the one from PathData.
			string roadString = transform.parent.name.Split(new char[]{'('})[0].Trim();//获取路面某个索引组件的父组件的名字，且将括号分开得到上一个元素，去掉前后的空格
			indexTriangles =  GameObject.Find("CreatPathData").GetComponent<PathData>().GetIndexTrianglesDic(roadString);//从CreatPathData组件中寻找索引三角形的词典，用于查找某一个索引的三角形组
			point =  GameObject.Find("CreatPathData").GetComponent<PathData>().GetPointDic(roadString);//从CreatPathData组件中寻找某个点中心索引
		}
	}
			 
	public void LogVector3(Vector3 vector){
	}
	/// <summary>
	/// Gathers the other vertices of the triangles around the last center point, duplicates
	/// included. It takes the nearest in local space, removes one occurrence of it and takes the
	/// nearest again; v is the world-space vector from the last center point to that second pick.
	/// If the list holds fewer than two entries, idx stays -1 and the vertex read throws.
	/// </summary>
	public Vector3 GetV(){
		List<int> t = new List<int>();
		List<Triangle> triList = indexTriangles[point[point.Count-1]];//由最后一个中心索引查找它三角形内含的点
		for(int i = 0;i<triList.Count;i++)
		{
			if(triList[i].onePiont != point[point.Count-1]) t.Add(triList[i].onePiont);
			if(triList[i].secondePoint != point[point.Count-1]) t.Add(triList[i].secondePoint);
			if(triList[i].threePoint != point[point.Count-1]) t.Add(triList[i].threePoint);
		}			
		int idx=-1;
		float min=0;
		for(int i = 0;i<t.Count;i++)//在三角形中找到距离最近的点，为最近中心点，要得到v向量
		{
			if(idx==-1 || Vector3.Distance(vertices[t[i]], vertices[point[point.Count-1]])<min)
			{
				idx=t[i];
				min=Vector3.Distance(vertices[t[i]],vertices[point[point.Count-1]]);
			}
		}
		t.Remove (idx);//删除最近的距离的点的索引
		idx = -1; 
		min = 0;
		for(int i = 0; i < t.Count; i++) {//如上，找到v向量
			if(idx==-1 || Vector3.Distance(vertices[t[i]],vertices[point[point.Count-1]])<min)
			{
				idx=t[i];
				min=Vector3.Distance( vertices[t[i]],vertices[point[point.Count-1]]);
			}
		}
		v = transform.TransformPoint(vertices[idx])-transform.TransformPoint(vertices[point[point.Count-1]]);//将得到的v向量每一个坐标赋值
		return v;//得到v向量						
	}
			
	/// <summary>
	/// This is the world-space vector from the second-last to the last center point, so at least
	/// two center points are needed.
	/// </summary>
	public Vector3 GetU(){
		u = transform.TransformPoint(vertices[point[point.Count-1]]) - transform.TransformPoint(vertices[point[point.Count-2]]);//两个向量确定u向量	(？)
		LogVector3(transform.TransformPoint(vertices[point[point.Count-1]]));
		LogVector3(transform.TransformPoint(vertices[point.Count-2]));
		return u;
	}
	/// <summary>
	/// The components expand to v × u, the negative of u × v, built from the stored u and v.
	/// </summary>
	public Vector3 GetUp(){//求法线
		Vector3 v1 = new Vector3(u.y * v.z, u.z * v.x, u.x * v.y);
		Vector3 v2 = new Vector3(u.z * v.y, u.x * v.z, u.y * v.x);
		up = v2 - v1;	
		return up;					
	}
	/// <summary>
	/// Keeps the other vertices of triangles around mainPoint that sit at a different position but
	/// closer than 0.06 in local space, and returns the highest such index. If none qualify, the
	/// second pass applies the same test while logging each distance, so the list stays empty and
	/// t[t.Count-1] throws.
	/// </summary>
	private int GetNearPoint(int mainPoint) {//获取与某一个顶点索引的相近点的索引
		List<int> t = new List<int>();
		List<Triangle> triList = indexTriangles[mainPoint];
		for (int i = 0; i < triList.Count; i++){
			float dis = 0f;
			if(vertices[triList[i].onePiont] != vertices[mainPoint]){
				dis = Vector3.Distance(vertices[triList[i].onePiont],vertices[mainPoint]);
				if(dis <0.06f && !t.Contains(triList[i].onePiont)){
					t.Add(triList[i].onePiont);		
				}
			}
			if(vertices[triList[i].secondePoint] != vertices[mainPoint]){
				dis = Vector3.Distance(vertices[triList[i].secondePoint],vertices[mainPoint]);
				if(dis <0.06f && !t.Contains(triList[i].secondePoint)){
					t.Add(triList[i].secondePoint);		
				}
			}
			if(vertices[triList[i].threePoint] != vertices[mainPoint]){
				dis = Vector3.Distance(vertices[triList[i].threePoint],vertices[mainPoint]);
				if(dis <0.06f && !t.Contains(triList[i].threePoint)){
					t.Add(triList[i].threePoint);		
				}
			}
		}          				
		t.Sort();//升序排序
		if(t.Count==0) //如果T中没有值
		{
			Debug.Log(triList.Count + "-------------------------------------"+t.Count);
			for (int i = 0; i < triList.Count; i++){
				float dis = 0f;
				if(vertices[triList[i].onePiont] != vertices[mainPoint]){
					dis = Vector3.Distance(vertices[triList[i].onePiont],vertices[mainPoint]);
					if(dis <0.06f && !t.Contains(triList[i].onePiont)){
						t.Add(triList[i].onePiont);		
					}
					Debug.Log(dis + "--1-" + vertices[triList[i].onePiont]);
				}
				if(vertices[triList[i].secondePoint] != vertices[mainPoint]){
					dis = Vector3.Distance(vertices[triList[i].secondePoint],vertices[mainPoint]);
					if(dis <0.06f && !t.Contains(triList[i].secondePoint)){
						t.Add(triList[i].secondePoint);		
					}
					Debug.Log(dis + "--2-" + vertices[triList[i].secondePoint]);
				}
				if(vertices[triList[i].threePoint] != vertices[mainPoint]){
					dis = Vector3.Distance(vertices[triList[i].threePoint],vertices[mainPoint]);
					if(dis <0.06f && !t.Contains(triList[i].threePoint)){
						t.Add(triList[i].threePoint);		
					}
					Debug.Log(dis + "--3-" + vertices[triList[i].threePoint]);
				}
			}
			Debug.Log("main==" + vertices[mainPoint]);
		}
		return t[t.Count-1];  //返回List的最后一个元素值，即索引最大的相近点
	}
	public int GetPathLength(){
		return this.point.Count;      //？中心索引集合
	}
	/// <summary>
	/// idx is a position in point, not a vertex index. Cached world positions do not follow later
	/// moves of the transform until CorrectPath clears them.
	/// </summary>
	public Vector3 GetPathElement(int idx)
	{
		if (pathDict.ContainsKey(idx))  //词典中是否存在idx的key
		{
			return pathDict[idx];   //返回这个key对应的value，即向量
		}
		Vector3 v = vertices[point[idx]];
		v = transform.TransformPoint(v);
		pathDict[idx] = v;       //改变词典中idx的value为向量v
		return v;
	}
	/// <summary>
	/// Unlike GetPathElement, idx here is a raw vertex index into normals, and the parent's
	/// transform turns the direction rather than this one.
	/// </summary>
	public Vector3 GetNormalElement(int idx){
		return transform.parent.TransformDirection(normals[idx]).normalized;//Normalized将normals[idx]做一个归一化处理
	}
	public void CorrectPath(){
		pathDict.Clear();          //将pathDict词典清空
	}
				
	private bool isFirstExecute = true;//标记
	void Start () {
		
	}
	void Update () {
				
	}
	/// <summary>
	/// The parent returns to the pool only when its name is exactly one of these two strings; other
	/// roads stay.
	/// </summary>
	private void  OnRemoveRoad(){
		if( transform.parent.name.Equals("road-seaaaa")){  //检测父组件的名字是否为road-seaaaa
			ObjectPool.DefaultObjectPool.returnObjectToPool(transform.parent.gameObject);//将所有父组件为road-seaaaa的组件放回对象池  
		}
		if( transform.parent.name.Equals("road-vvv-fever")){//检测父组件的名字是否为road-vvv-fever
			ObjectPool.DefaultObjectPool.returnObjectToPool(transform.parent.gameObject);//将所有父组件为road-vvv-fever的组件放回对象池  
		}
	}	
	/// <summary>
	/// A split removal returns the parent only when isLeft or isRight is set for that side.
	/// </summary>
	private void  OnRemoveRoadSplitLeft(){
		if(isLeft){
			ObjectPool.DefaultObjectPool.returnObjectToPool(transform.parent.gameObject);//将开关islift开了的组件返回对象池
		}
	}
	private void  OnRemoveRoadSplitRight(){
		if(isRight){
			ObjectPool.DefaultObjectPool.returnObjectToPool(transform.parent.gameObject);//将开关isRight开了的组件返回对象池
		}
	}
	/// <summary>
	/// Marks a vertex with the "Cube" object loaded from Resources, placed at the vertex's world
	/// position and named after its index.
	/// </summary>
	private void CreateCube(int idx){
		GameObject g = Instantiate(Resources.Load("Cube")) as GameObject;
		g.transform.parent = transform;
		g.transform.position = transform.TransformPoint( vertices[idx]);
		g.name = idx.ToString();
	}
	
	/// <summary>
	/// This runs only outside play mode, so the triangle table and center line are rebuilt from the
	/// mesh on every editor frame.
	/// </summary>
	private void LateUpdate(){
		if(!Application.isPlaying){
			isFirstExecute = false;	
			CreateData();
		}
	}
			
	
	/// <summary>
	/// Normals are recalculated on the shared mesh, which affects every object using that mesh. A
	/// triangle whose corners repeat an index is added twice to that index's list.
	/// </summary>
	private void CreateData(){
		mesh = GetComponent<MeshFilter>().sharedMesh;
		mesh.RecalculateNormals();
		vertices = mesh.vertices;
		normals = mesh.normals;
		pathLength = vertices.Length / 2;
		indexTriangles =  new Dictionary<int,List<Triangle>>();
		for(int i=0; i<mesh.triangles.Length; i+=3){
			Triangle tri = new Triangle();
			tri.onePiont = 	mesh.triangles[i+0]; 
			tri.secondePoint = 	mesh.triangles[i+1]; 
			tri.threePoint = 	mesh.triangles[i+2]; 
			if(!indexTriangles.ContainsKey(mesh.triangles[i+0])){
				List<Triangle> triangles = new List<Triangle>();
				triangles.Add(tri);
				indexTriangles.Add(mesh.triangles[i+0],triangles);
			}else{
				indexTriangles[mesh.triangles[i+0]].Add(tri);
			}
			if(!indexTriangles.ContainsKey(mesh.triangles[i+1])){
				List<Triangle> triangles = new List<Triangle>();
				triangles.Add(tri);
				indexTriangles.Add(mesh.triangles[i+1],triangles);
			}else{
				indexTriangles[mesh.triangles[i+1]].Add(tri);
			}
			if(!indexTriangles.ContainsKey(mesh.triangles[i+2])){
				List<Triangle> triangles = new List<Triangle>();
				triangles.Add(tri);
				indexTriangles.Add(mesh.triangles[i+2],triangles);
			}else{
				indexTriangles[mesh.triangles[i+2]].Add(tri);
			}
		}      
		GameObject.Find("CreatPathData").GetComponent<PathData>().AddIndexTrianglesDic(transform.parent.name, indexTriangles);     //将transform.parent.name作为键，indexTriangles作为值，传入PathData组件里的AddIndexTriangleDic方法里，作为值传进去
		// The walk in getPointListIndex produces the center indices from the distance matrix of
		// getTriangle's triples, and both tables are registered under the full parent name.
		point =  getPointListIndex(mesh,getDistance(mesh,getTriangle(mesh)));
		GameObject.Find("CreatPathData").GetComponent<PathData>().AddPointDic(transform.parent.name, point);   //跟上面一样，传入相应参数，并改变（transform.parent.name中心索引集合）的值
	}
			
}
