using UnityEngine;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// Lays out the objects of level-data patterns along currentPath. Each leaf's z is mapped to a
/// proportion of the road length plus zProportionOfPassedPatterns. Objects that overflow the road
/// carry on to the next path. Objects left far behind go back to the pool.
/// </summary>
public class ObstacleManager : MonoBehaviour {
	public static string NEXT_ROAD_KEY = "nextRoad";
	/// <summary>
	/// Shared by every instance. It keeps the slowest activation time seen per object name, and a
	/// name enters slowGenObjects when a later activation beats the stored time.
	/// </summary>
	public static Dictionary<string, float> objectGenerationTimes = new Dictionary<string, float>();
	public static HashSet<string> slowGenObjects = new HashSet<string>();
	private ObjectPool			objectPool;
	private LinkedList<GameObject>		usedObjects;
	private GameObject				currentObstacleContainer;
	private GameObject				obstacleContainerToDelete;
	
	private GameObject dummyChild;
	// settings
	private const float frontlineDist = 400f;

	public bool switchAtRoadStartOnly = false; // switch to next road will only if at the start of the road

	bool shouldSwitchAtNextRoad = false;

	int				timestamp = -1;
	bool paused = false; // pause or resume
	
	int[]			childIndices;
	int				current;

	/// <summary>
	/// Offset in road-length units added to every leaf's z / roadLength. A negative result places a
	/// leaf on previousPath.
	/// </summary>
	float zProportionOfPassedPatterns; // expressed in the next road
	float lastZProportion; // yes. the last zProportion
	Vector3 frontPoint;
	bool stretchedToNoRoad;
	bool selectNextOne;
	public bool onePathOnly; // indicate if this obstaclemanager will only use one path

	Path		nextPath;
	Path		currentPath;
	Path		previousPath;

	PatternSelector		patternSelector;

	public float		patternInterval;

	private List<GameObject> relivePointObjects;
	private LevelData	nowPatternNodeData; // user to identify the child index list and active city
	private LevelMapDataService	levelMapDataService;

	private GameObject dummyPattern;
	private int generatingCoinCount = -1;


	private void SetupObservers() {
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_SWITCH_TO_NEXT_ROAD);
	}
	
	void Awake() {
		objectPool = ObjectPool.DefaultObjectPool;
		usedObjects = new LinkedList<GameObject>();
		levelMapDataService = JinxServiceFactory.SharedRegisterInterface().GetLevelManager().GetLevelDataService();
		
		patternSelector = gameObject.GetComponent<PatternSelector>();
		

		selectNextOne = true; // choose 1st pattern by default
		
		relivePointObjects = new List<GameObject>();
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_PAUSE_OBSTACLE_MANAGER);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_RESUME_OBSTACLE_MANAGER);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_RESET_OBSTACLE_MANAGER);

		SetupObservers();
		dummyChild = new GameObject("dummy obstacle child");
		dummyPattern = new GameObject("dummy patytern");
	}
	
	private void Cleanup() {
		Debug.Log("obstacle manager cleanup ");
		foreach(GameObject go in usedObjects) {
			// These objects are not pooled but are still dropped from usedObjects by the Clear
			// below.
			if(go.name.StartsWith("road-xiang-start")) continue; // avoid xiang bug
			objectPool.returnObjectToPool(go);
		}
		usedObjects.Clear();
		relivePointObjects.Clear();
		
		zProportionOfPassedPatterns = 0;
		lastZProportion = -patternInterval / 116.0f;
		selectNextOne = true;
		stretchedToNoRoad = false;
		current = 0;
		timestamp = -1;
		frontPoint = Vector3.zero;
		
		childIndices = null;
		currentPath = null;
		currentObstacleContainer = null;
		nowPatternNodeData = null;

	}
	// this is called when a new game is started
	public void OnResetObstacleManager() {
		Cleanup();
	}

	void Update () {
		if(paused) return;
		if(Player.sharedPlayer().justReturnedToRoad) return;
		if(Player.sharedPlayer().cameraManager.followCamera.shouldFollowCamera) {
			removeObstacles();
		}

		// Generate more obstacles during the first 100 millisecs of every 500
		if(timestamp == -1 || (timestamp % 500) < 100) {
			if(IsStarted()) {
				generateMoreObstacles();
			}
		}

		// deltaTime is truncated to whole milliseconds, e.g. 0.0167 s adds 16.
		timestamp += (int)(Time.deltaTime * 1000);

		// A pattern chosen here is first used by the next frame's generation, since IsStarted
		// needs nowPatternNodeData.
		if(selectNextOne) {
			selectNextObstacleSet();
			selectNextOne = false;
		}
	}

	public bool IsStarted() {
		// Uses Unity's object-to-bool check on currentPath.
		return currentPath && nowPatternNodeData != null;
	}
	
	
	// check if the object is stretching to no road
	private bool checkStretchToNoRoad(Path path, Transform child) {
		if(child.tag == "composite") {
			for(int i = 0; i < child.childCount; i++) {
				if(checkStretchToNoRoad(path, child.GetChild(i))) return true;
			}
		}else {
			
			// Calculate the transition linearly
			float zProportion = child.position.z / path.roadLength + zProportionOfPassedPatterns;
			if(zProportion > 1) {
				return true;
			}
		}
		
		return false;
	}
	
	// check if the object is stretching to no road
	private bool checkStretchToNoRoadData(Path path, LevelNode childDatas) {
		if(childDatas.levelNodeChilds.Count != 0) {
			for(int i = 0; i < childDatas.levelNodeChilds.Count; i++) {
				if(checkStretchToNoRoadData(path, childDatas.levelNodeChilds[i])) return true;
			}
		}else {
			
			// Calculate the transition linearly
			float zProportion = childDatas.levelNodePostionZ / path.roadLength + zProportionOfPassedPatterns;
			if(zProportion > 1) {
				return true;
			}
		}
		
		return false;
	}
	

	
	// Linearly adjust obstacles to road curves
	
	private Vector3 AdjustObstaclesWithData(Path path, LevelNode childDatas) { // note: child is localPosition of obstaclecontainer
		Vector3 frontPoint = Vector3.zero;
		
		if(childDatas.levelNodeChilds.Count != 0) {
			for(int i = 0; i < childDatas.levelNodeChilds.Count; i++) {
				frontPoint = AdjustObstaclesWithData(path, childDatas.levelNodeChilds[i]);
			}
		}else {
			
			// Calculate the transition linearly
			float zProportion = childDatas.levelNodePostionZ / path.roadLength + zProportionOfPassedPatterns;
			if(zProportion > 1) {
				return Vector3.zero;
			}
			
			Path wayAhead = path;
			// A proportion between -1 and 0 belongs to previousPath and is shifted by one road,
			// e.g. -0.25 becomes 0.75 there.
			if(zProportion < 0) {

				// If this has gone into the pattern of the previous path
				if(zProportion < -1) {
					return frontPoint;
				}else {
					/* the problem why it is null:
					 * the object is born at a specify positon (based on lastZProportion), the position is behind it and under a road,
					 * and one more road for "switchAtRoadStartOnly"; but switch one more road make "previousPath" == null, 
					 * and the reason is unknown. because only they equal "currentPath" and "nextPath" can be the "previousPath" 
					 */
					
					zProportion = 1 + zProportion;
					wayAhead = previousPath;
					if(previousPath == null) Debug.LogError("Previous path is null!!");
				}
			}
			
			// Interpolate to find the rotation
			int pathLength = wayAhead.GetPathLength();
			// Example: pathLength 7 and zProportion 0.5 give 3.0, so pathIndex 3 and proportion 0.
			// zProportion 1 gives 6, which is pulled back to pathIndex 5 with proportion 1, so
			// interpolation stays inside the last segment. After the increment pathIndex is the
			// segment's end point.
			int pathIndex = Mathf.FloorToInt(zProportion * (pathLength - 1));
			float proportion;
			if(pathIndex == pathLength - 1) {
				pathIndex --;
				proportion = 1.0f;
			}else {
				proportion = zProportion * (pathLength - 1) - pathIndex;
			}
			
			pathIndex ++;
			Vector3 nextPoint = wayAhead.GetPathElement(pathIndex);
			Vector3 thisPoint = wayAhead.GetPathElement(pathIndex - 1);
			Quaternion rotation;
			// Away from the last segment, the frame blends toward the next segment's frame by
			// proportion so objects turn smoothly across joints. The last segment has no next one.
			// Normals are read at index 2 * pathIndex - 1.
			if(pathIndex < pathLength - 1) {
				/*  
				 * Quaternion.LookRotation(Vector3 forward, Vector3 upwards = Vector3.up);
				 * 
				 * The 2nd parameter is the ***normal vector*** of a polygon ( a rectangle that is devide in road length)
				 *  polygon:
				 * 
				 * 	  <= object localPosition =>
				 * 
				 *              normal vector
				 * 			           |
				 * 			           |
				 * 			           v
				 * 
				 * 			1__________________3      4________________6______________	
				 * 			|					|      |                |             |		
				 * 			|					|      |                |             |		
				 * 			|					|      |                |             |		
				 * 			|					|      |                |             |		
				 * 			|					|      |                |             |		
				 * 			|					|      |                |             |		
				 * 			|   				|      |                |             |	
				 * 			|					|      |                |             |
				 * 			|	 				|      |                |             |		
				 * 			|	 				|      |                |             |
				 * 			0___________________2      3________________5_____________	
				 * 					virtiual paths				
				 * 
				 * 			proportion  		    zProportion ...
				 * 
				 *	notice: that the pathLength = 7  and the right road means "pathIndex = 3/5" when "proportion = 0"
				 *		proportion: 1->0 ==> zProportion: 1->4 
 				 *	foward vector is a object's local position in virtiual road  (in the very left)
				 * 	up vector is a polygon's "normal vecotor"
				 * 
				 * 	summary: 
				 *	
				 * 		object position = forwardVector(*) + polygon's normalVector(*) and it's opsition = polygon "constructed by virtiual paths"
				 * 
				 *	how does the opsition of polygon work??
				 * 
				 *   answer: 
				 * 		<1>proportion + zProprotion -> two up and dowm "index pointers".
				 * 		<2>then to achieve real position Calculate by: 
				 * 			-left or right (near center index - 1 || near center index  +1): near center index +zProportion; 
				 *          -up or down    (near center index):  near center index + proportion 
				 *
				 * */
				
				Vector3 nextDirection = wayAhead.GetPathElement(pathIndex + 1) - wayAhead.GetPathElement(pathIndex);
				Quaternion r1 = Quaternion.LookRotation(
					nextPoint - thisPoint,
					wayAhead.GetNormalElement(pathIndex * 2 - 1)
				);

				Quaternion r2 = Quaternion.LookRotation(
					nextDirection,
					wayAhead.GetNormalElement((pathIndex + 1) * 2 - 1)
				);
				rotation = Quaternion.Lerp(r1, r2, proportion);
				
			}else {
				Vector3 direction = nextPoint - thisPoint;
				
				rotation = Quaternion.LookRotation(
					direction,
					wayAhead.GetNormalElement(pathIndex * 2 - 1)
				);
			}
			
			dummyChild.transform.eulerAngles = new Vector3(childDatas.levelNodeRoationX, childDatas.levelNodeRoationY, childDatas.levelNodeRoationZ);
			dummyChild.transform.localPosition = new Vector3(childDatas.levelNodeLocalPostionX, childDatas.levelNodeLocalPostionY, childDatas.levelNodeLocalPostionZ);
			// dummyChild has no parent, so this world position overrides the localPosition set
			// above.
			dummyChild.transform.position = new Vector3(childDatas.levelNodePostionX, childDatas.levelNodePostionY,  childDatas.levelNodePostionZ);
			dummyChild.transform.localScale = new Vector3(childDatas.levelNodeScaleX, childDatas.levelNodeScaleY, childDatas.levelNodeScaleZ);

			dummyPattern.transform.eulerAngles = new Vector3(childDatas.levelNodeRoationX, childDatas.levelNodeRoationY, childDatas.levelNodeRoationZ);
			dummyPattern.transform.localPosition = new Vector3(childDatas.levelNodeLocalPostionX, childDatas.levelNodeLocalPostionY, childDatas.levelNodeLocalPostionZ);
			dummyPattern.transform.position = new Vector3(childDatas.levelNodePostionX, childDatas.levelNodePostionY, childDatas.levelNodePostionZ);
			dummyPattern.transform.localScale = new Vector3(childDatas.levelNodeScaleX, childDatas.levelNodeScaleY, childDatas.levelNodeScaleZ);
			
			
			// Keeps the node's authored rotation so it can be applied on top of the road frame
			// afterwards.
			Quaternion localRotation = dummyChild.transform.localRotation;
			
			dummyChild.transform.rotation = rotation;
			// The right-hand side reads the stored x and y before position is overwritten, and
			// uses the right and up axes of the road rotation set just above. So the rotation must
			// be assigned first. The result is shifted left by roadWidth / roadWidthFactor.
			dummyChild.transform.position = Vector3.Lerp(thisPoint, nextPoint, proportion) // base position (left up, same as virtual forward vector)
				+ (dummyChild.transform.right * dummyChild.transform.position.x) // object local position x (into y "complex plan")
				+ (dummyChild.transform.up * dummyChild.transform.position.y) // object local position y (into y "complex plan")
				- dummyChild.transform.right * RoadFollower.roadWidth / wayAhead.roadWidthFactor; // white area edge -1(*0.5); **note: 0.5 is transfer (-1,1)-->(-o.5, 0.5); 
			// -1 because start from center, so half road width
			
			dummyChild.transform.rotation *= localRotation;

			frontPoint = dummyChild.transform.position;

			// Measured in real time, so the figures include pool lookup and activation cost.
			float startTimestamp = Time.realtimeSinceStartup;
			string gameObjName = levelMapDataService.GetObjectNameWithIndex(childDatas.levelNodeName);
			GameObject go = activateGameObject(gameObjName, dummyChild.transform, wayAhead, zProportion, dummyPattern.transform);
			float elapsed = Time.realtimeSinceStartup - startTimestamp;
			if(!objectGenerationTimes.ContainsKey(gameObjName)) {
				objectGenerationTimes[gameObjName] = elapsed;
			}else if(objectGenerationTimes[gameObjName] < elapsed) {
				slowGenObjects.Add(gameObjName);
				objectGenerationTimes[gameObjName] = elapsed;
			}

			// generatingCoinCount counts a run of consecutive coins: -1 after any other object, 0
			// on the first coin, then +1 per coin.
			if(gameObjName.Equals("Coin")) {
				if(generatingCoinCount == -1) {
					generatingCoinCount = 0;
				}else {
					generatingCoinCount++;
				}
			}else {
				generatingCoinCount = -1;
			}
			
			// This may be the shifted value on previousPath, and it feeds the offset computed when
			// a pattern ends or overflows.
			lastZProportion = zProportion;
		}
		
		return frontPoint;
	}

	// Linearly adjust obstacles to road curves
	private Vector3 AdjustObstacles(Path path, Transform child) { // note: child is localPosition of obstaclecontainer
		Vector3 frontPoint = Vector3.zero;

		if(child.tag == "composite") {
			// Composite objects contains only invisible finger post and may contain children
			// Its role is only to give instructions to sub elements
			if(child.childCount == 0){
				Debug.LogError("Childless game object is marked as composite!!!!! " + child.name);
			}
			for(int i = 0; i < child.childCount; i++) {
				frontPoint = AdjustObstacles(path, child.GetChild(i));
			}
		}else {
			
			// Calculate the transition linearly
			float zProportion = child.position.z / path.roadLength + zProportionOfPassedPatterns;
			if(zProportion > 1) {
				Debug.LogError("ERROR!!!!!!!!!!! zProprition " + zProportion + " child.position.z " + child.position.z + " " + child.gameObject.name);
				return Vector3.zero;
			}

			Path wayAhead = path;
			if(zProportion < 0) {
				// If this has gone into the pattern of the previous path
                Debug.Log("previousPath " + previousPath);
                Debug.Log("child " + child);
                Debug.Log(zProportion);
                Debug.LogWarning("found things of previous path!!! " + zProportion + " "+ zProportionOfPassedPatterns + " " + child.name +" "+ child.position +" previous path "+ previousPath.transform.position);
				if(zProportion < -1) {
					Debug.LogError("ERROR!!!!!!!Found illegal object at zProprotion " + zProportion + "  "+ child.name);
					return frontPoint;
                }
				else {
                    /* the problem why it is null:
					 * the object is born at a specify positon (based on lastZProportion), the position is behind it and under a road,
                     * and one more road for "switchAtRoadStartOnly"; but switch one more road make "previousPath" == null, 
                     * and the reason is unknown. because only they equal "currentPath" and "nextPath" can be the "previousPath" 
                     */
                    zProportion = 1 + zProportion;
					wayAhead = previousPath;
                    if (previousPath == null) Debug.LogError("Previous path is null!!");
				}
			}

			// Interpolate to find the rotation
			int pathLength = wayAhead.GetPathLength();
			int pathIndex = Mathf.FloorToInt(zProportion * (pathLength - 1));
			float proportion;
			if(pathIndex == pathLength - 1) {
				pathIndex --;
				proportion = 1.0f;
			}else {
				proportion = zProportion * (pathLength - 1) - pathIndex;
			}

			pathIndex ++;
			Vector3 nextPoint = wayAhead.GetPathElement(pathIndex);
			Vector3 thisPoint = wayAhead.GetPathElement(pathIndex - 1);
			Quaternion rotation;

			if(pathIndex < pathLength - 1) {
                /*  
                 * Quaternion.LookRotation(Vector3 forward, Vector3 upwards = Vector3.up);
                 * 
                 * The 2nd parameter is the ***normal vector*** of a polygon ( a rectangle that is devide in road length)
                 *  polygon:
                 * 
                 * 	  <= object localPosition =>
                 * 
                 *              normal vector
                 * 			           |
                 * 			           |
                 * 			           v
                 * 
                 * 			1__________________3      4________________6______________	
                 * 			|					|      |                |             |		
                 * 			|					|      |                |             |		
                 * 			|					|      |                |             |		
                 * 			|					|      |                |             |		
                 * 			|					|      |                |             |		
                 * 			|					|      |                |             |		
                 * 			|   				|      |                |             |	
                 * 			|					|      |                |             |
                 * 			|	 				|      |                |             |		
                 * 			|	 				|      |                |             |
                 * 			0___________________2      3________________5_____________	
                 * 					virtiual paths				
                 * 
                 * 			proportion  		    zProportion ...
                 * 
                 *	notice: that the pathLength = 7  and the right road means "pathIndex = 3/5" when "proportion = 0"
				 *		proportion: 1->0 ==> zProportion: 1->4 
 				 *	foward vector is a object's local position in virtiual road  (in the very left)
				 * 	up vector is a polygon's "normal vecotor"
				 * 
				 * 	summary: 
				 *	
				 * 		object position = forwardVector(*) + polygon's normalVector(*) and it's opsition = polygon "constructed by virtiual paths"
				 * 
				 *	how does the opsition of polygon work??
				 * 
				 *   answer: 
				 * 		<1>proportion + zProprotion -> two up and dowm "index pointers".
				 * 		<2>then to achieve real position Calculate by: 
				 * 			-left or right (near center index - 1 || near center index  +1): near center index +zProportion; 
				 *          -up or down    (near center index):  near center index + proportion 
				 *
				 * */
                Vector3 nextDirection = wayAhead.GetPathElement(pathIndex + 1) - wayAhead.GetPathElement(pathIndex);
				Quaternion r1 =Quaternion.LookRotation(
					nextPoint - thisPoint,
					wayAhead.GetNormalElement(pathIndex * 2 - 1)
				);

				Quaternion r2 = Quaternion.LookRotation(
					nextDirection,
					wayAhead.GetNormalElement((pathIndex + 1) * 2 - 1)
				);
				rotation = Quaternion.Lerp(r1, r2, proportion);
			}else {
				Vector3 direction = nextPoint - thisPoint;
				
				rotation = Quaternion.LookRotation(
					direction,
					wayAhead.GetNormalElement(pathIndex * 2 - 1)
				);
			}

			dummyChild.transform.rotation = child.rotation;
			dummyChild.transform.localPosition = child.localPosition;
			dummyChild.transform.position = child.position;
			dummyChild.transform.localScale = child.localScale;
			Quaternion localRotation = dummyChild.transform.localRotation;

			dummyChild.transform.rotation = rotation;
			dummyChild.transform.position = Vector3.Lerp(thisPoint, nextPoint, proportion) // base position (left up, same as virtual forward vector)
				+ (dummyChild.transform.right * dummyChild.transform.position.x) // object local position x (into y "complex plan")
				+ (dummyChild.transform.up * dummyChild.transform.position.y) // object local position y (into y "complex plan")
				- dummyChild.transform.right * RoadFollower.roadWidth / wayAhead.roadWidthFactor; // white area edge -1(*0.5); **note: 0.5 is transfer (-1,1)-->(-o.5, 0.5); 
			                                                           	// -1 because start from center, so half road width

			dummyChild.transform.rotation *= localRotation;
			
			frontPoint = dummyChild.transform.position;

			GameObject go = activateGameObject(child.gameObject.name, dummyChild.transform, wayAhead, zProportion, child.transform);

			if(child.gameObject.name.Equals("Coin")) {
				if(generatingCoinCount == -1) {
					generatingCoinCount = 0;
				}else {
					generatingCoinCount++;
				}
			}else {
				generatingCoinCount = -1;
			}

			lastZProportion = zProportion;
		}
		
		return frontPoint;
	}
	
	// Counting objects and Decide if an obstacle should appear
	private void selectNextObstacleSet() {
		// Seeds previousPath from the player's current path so leaves with a negative proportion
		// have a path to use.
		if(previousPath == null) previousPath = Player.sharedPlayer().roadFollower.pathScript;

		// A one-path manager replays the level manager's last level data instead of asking the
		// selector.
		if(!onePathOnly) {
			nowPatternNodeData = patternSelector.getNextPatternObjectData();
            childIndices = Player.sharedPlayer().levelManager.GetChildindices(levelMapDataService.GetObjectNameWithIndex(nowPatternNodeData.levelName)).ToArray(); // note: get the this list ("childIndices")
		}else {
			nowPatternNodeData = Player.sharedPlayer().levelManager.GetLastLevelData();
            childIndices = Player.sharedPlayer().levelManager.GetChildindices(levelMapDataService.GetObjectNameWithIndex(nowPatternNodeData.levelName)).ToArray();
		}
		current = 0;
	}
	
	/// <summary>
	/// The first call after a reset sets currentPath, and later calls queue nextPath. If generation
	/// already stopped at the road end, it moves on at once: previous becomes current and current
	/// becomes the new path. The stretched flag is always cleared.
	/// </summary>
	public void OnSwitchToNextRoadWithPath(Path newPath) {
		if(currentPath == null) {
			currentPath = newPath;
			nextPath = null;
		}else {
			nextPath = newPath;
		}
		
		if(stretchedToNoRoad) {
			if(nextPath == null) {
				Debug.LogError("should not happen");
			}else {
				previousPath = currentPath;
				currentPath = newPath;
				nextPath = null;
				
				if(!switchAtRoadStartOnly) {
					Debug.Log("zProp + " + zProportionOfPassedPatterns);
				} else {
					// Note: I don't know why sometimes it should be 0, the problem always occurred here, so change the code.
					if(current == 0) {
						zProportionOfPassedPatterns = 0;
					}
					
				}
				

				lastZProportion = 0;
			}
		}
		
		stretchedToNoRoad = false;
	}
	
	public void OnSwitchToNextRoad(Notification notif) {
		OnSwitchToNextRoadWithPath((Path)notif.data[NEXT_ROAD_KEY]);
	}
	
	private void removeObstacles() {
		// usedObjects is in placement order, so the scan stops at the first object not yet 60
		// units behind the player in z. An object farther back that sits behind a nearer one waits
		// until that one is removed.
		while(usedObjects.Count > 0) {
			GameObject obst = usedObjects.First.Value;
			if(obst.transform.position.z - Player.sharedPlayer().transform.position.z < -60.0f) {
				if(obst.tag.Equals("RelivePoint")) {
					relivePointObjects.Remove(obst);
				}
				objectPool.returnObjectToPool(obst);
				usedObjects.RemoveFirst();
			}else {
				break;
			}
		}
	}
	
	/// <summary>
	/// Considers only relive points ahead of the death position in its local z, between 0 and 40
	/// exclusive. Of those it picks the nearest by world distance, or returns null.
	/// </summary>
	public GameObject GetNearliestRelivePoint(GameObject diePostionTransfrom) {
		GameObject nearest = null;
		float distance= 10000.0f;
		foreach( GameObject go in relivePointObjects) {
			Vector3 posDiffence = diePostionTransfrom.transform.InverseTransformPoint(go.transform.position);
			float dis = Vector3.Distance(go.transform.position, diePostionTransfrom.transform.position);
			if(dis < distance && posDiffence.z > 0 && posDiffence.z < 40) {
				distance = dis;
				nearest = go;
			}
		}
		
		return nearest;
	}
	
	private void generateMoreObstacles() {

		// Every index of this pattern is placed; Update picks the next pattern once selectNextOne
		// is set.
		if(current == childIndices.Length) {
			Debug.Log("current == childIndices.Length");
			return;
		}
		// Do not generate more obstacles if the road ahead is ceased
		if(stretchedToNoRoad) return;
		
		
		// If the front area is loaded enough, do not generate more next time
		Vector3 relativeFront = Player.sharedPlayer().transform.parent.InverseTransformPoint(frontPoint);
		// The current > 0 test lets a new pattern always place its first node even if the front is
		// already far ahead.
		if(current > 0 && relativeFront.z > frontlineDist) return;
		int objectStep = 1; // this variable seems useless in current version

		int prevCurrent = current;
		while(current < childIndices.Length) {
			// With objectStep 1, at most two nodes are placed per call.
			if(current - prevCurrent > objectStep) return;
			Transform child = null;
			// note: first check this obstacle goes to "end of road"
			LevelNode childDatas = nowPatternNodeData.levelNodeList[childIndices[current]];
			// Tested before placing, so a node that would overflow the road is never placed on it.
			if(checkStretchToNoRoadData(currentPath, childDatas)) {
				// Generate the following cities
				if(nextPath == null) {// note: this "nextPath" only prepare if "switchAtRoadStartOnly = false" and sucessfully prepare next road
					// note: it also means "this pattern will ends"
					stretchedToNoRoad = true; // set flag for next pattern
					if(current > 0) {
						if(switchAtRoadStartOnly) {
							zProportionOfPassedPatterns --; // set the zpop properly to let the following patterns to locate correctly
						}else {
							// The overflowing node resumes at proportion lastZProportion - 1, just
							// where the last leaf sat on what will be previousPath. Later nodes
							// keep their spacing from it.
							zProportionOfPassedPatterns = lastZProportion - childDatas.levelNodePostionZ / currentPath.roadLength - 1;

						}
					}else {
						// Example: lastZProportion 0.9, patternInterval 20 and roadLength 100 give
						// an offset of 0.1, so the pattern starts 0.1 into the next road.
						zProportionOfPassedPatterns = lastZProportion + patternInterval / currentPath.roadLength - 1;

					}
					
					break;
				}else { // this nextPath is valid: next road
					previousPath = currentPath;
					currentPath = nextPath;
					nextPath = null;
					
					// Example with equal road lengths: an offset of 0.3 becomes -0.7, so a node at
					// 1.1 on the old road lands at 0.1 on the new one.
					zProportionOfPassedPatterns = -(1 - zProportionOfPassedPatterns);

					lastZProportion = 0;
					
					// A node can still overflow a short road; generation then stops until another
					// path arrives.
					if(checkStretchToNoRoadData(currentPath, childDatas)) {
						Debug.LogError("still stretched!!! "+currentPath.gameObject.transform.parent.transform.position);
						stretchedToNoRoad = true;
						break;
					}
					
					// A SkipToNextPattern request takes effect at this road switch. The offsets
					// restart and a new pattern is picked next Update, while the node at hand is
					// still placed this call.
					if(shouldSwitchAtNextRoad) {
						Debug.LogError("should run here!!!");
						shouldSwitchAtNextRoad = false;
						selectNextOne = true;
						zProportionOfPassedPatterns = 0;
						lastZProportion = 0;
					}
				}
			}
			// Here normal generation mode
			frontPoint = AdjustObstaclesWithData(currentPath, childDatas);

			current++;
			
			// World distance from the player, unlike the parent-space z used in the early return
			// above.
			if(Vector3.Distance(frontPoint, Player.sharedPlayer().transform.position) > frontlineDist) break;
		}
		
		// Pattern finished. With start-only switching the next pattern starts at the beginning of
		// the next path, or waits for one. Otherwise it follows after patternInterval, e.g.
		// lastZProportion 0.6, interval 20, roadLength 100 give an offset of 0.8.
		if(current == childIndices.Length) {
			
			// If only using one road, destroy when done
			if(onePathOnly) {
				gameObject.SetActive(false);
			}
			
			if(switchAtRoadStartOnly) {
				if(nextPath == null) {
					stretchedToNoRoad = true;
				}else {
					previousPath = currentPath;
					currentPath = nextPath;
					nextPath = null;
					zProportionOfPassedPatterns = 0;
					lastZProportion = 0;
				}

			}else {
				zProportionOfPassedPatterns = lastZProportion + patternInterval / currentPath.roadLength; // the next pattern offset
			}
			

			selectNextOne = true;
		}
	}

	public void SkipToNextPattern() {
		shouldSwitchAtNextRoad = true;
	}

	private GameObject activateGameObject(string gameObjectName, Transform gameObjectTransform, Path bornPath, float zProportion, Transform localTransform) {
		GameObject go = objectPool.GetObjectFromPool(gameObjectName, gameObjectTransform, localTransform);
		// Appended last so removeObstacles can recycle from the front in placement order.
		usedObjects.AddLast(go);
		go.transform.position = gameObjectTransform.position;
		go.transform.rotation = gameObjectTransform.rotation;
		go.transform.localScale = gameObjectTransform.localScale;
		
		// A relive point is tracked only if it has a PathAwareObject, since the Add is inside that
		// check.
		if(go.tag.Equals("PathAware") || go.tag.Equals("RelivePoint")) {
		
			PathAwareObject pathAwareObject = go.GetComponent<PathAwareObject>();
			if(pathAwareObject != null) {
				pathAwareObject.setBornPosition(bornPath, zProportion, localTransform.localPosition);
				if(go.tag.Equals("RelivePoint")) {
					relivePointObjects.Add(go);
				}
			}
		}
		return go;
	}
	
	/// <summary>
	/// Pausing stops all of Update, removal of passed objects included.
	/// </summary>
	private void OnPauseObstacleManager() {
		paused = true;
	}

	private void OnResumeObstacleManager() {
		paused = false;
	}
}
