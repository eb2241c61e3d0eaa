/*
 * Moves a follower object along a chain of Path polylines at a fixed speed. It places the topmost
 * ancestor object on the current segment, with a rotation blended between segments and a sideways
 * offset from the centerline. Trigger callbacks hand paths to OnSwitchRoad, which either starts
 * following at once or queues the path as nextPathScript. UpdatePosition then advances segment by
 * segment; at each path end it moves the finished path to pastPaths and takes the queued one,
 * while RemovePastPaths and delayed coroutines return finished road objects to the shared object
 * pool. Proportion helpers convert between the segment cursor (index, duration, time) and a 0–1
 * position along a path, and CreateSkipCoin runs a separate step-by-step jump simulation along the
 * same paths to place coins.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class RoadFollower : MonoBehaviour
{
	Path _pathScript;
	
	Path simulateNextPathScript;
	RoadCreateManager roadCreatManager;
	/// <summary>
	/// Road that follows the current one. CreateSkipCoin continues its simulation on it, and
	/// UpdatePosition force-switches to it when the current path ends with nothing queued and it is
	/// a left or right path. deleteAllRoads also gathers it.
	/// </summary>
	public Path pathAhead;
	
	
	Path _nextPathScript;
	public Path pathScript {
		get {
			return _pathScript;
		}
		set {
			_pathScript = value;
		}
	}
	public Path nextPathScript {
		get {
			return _nextPathScript;
		}
		set {
			_nextPathScript = value; 
			if (_nextPathScript != null) {
			}
		}
	}
	
	public Path GetNextPathScript() {
		return nextPathScript;
	}
	
	/// <summary>
	/// Queues nextPath for UpdatePosition to take when the current path ends.
	/// </summary>
	public void SetNextPathScript(Path nextPath) {
		nextPathScript = nextPath;
		if (nextPath != null) {
			Debug.Log("next path " + nextPathScript.transform.position);
		}
	}
	
	
	public float speed;
	
	public float speedBackup;
	
	/// <summary>
	/// When true, the cursor walks index downward, the sideways offset flips sign, and the
	/// "RoadTriggerEnd" branch of OnSwitchRoad applies.
	/// </summary>
	public bool reverse;

	public GameObject skybox;
	
	/// <summary>
	/// Fraction along the path where a reversed follower starts when its first path arrives through
	/// a "RoadTriggerEnd" trigger.
	/// </summary>
	public float proportion;
	
	public int positionX;
	
	public int positionY;
	
	public static float roadWidth = 3.5f;
	
	/// <summary>
	/// Divides roadWidth for the sideways offset and is refreshed from a path's roadWidthFactor
	/// when that path becomes current. Example: roadWidth 3.5 with factor 2 gives a 1.75 offset.
	/// </summary>
	float currentRoadWidthFactor = 1;
	
	/// <summary>
	/// Path that was current when the latest "Momo" trigger queued its successor.
	/// GetPostionByDelayTime samples it when the delay reaches back before the current path.
	/// </summary>
	Path lastPath;
	
	public bool blackWhiteMode;
	
	public bool adjustHeightUp;
	public bool adjustHeightDown;
	bool willAdjustHeight;
	
	/// <summary>
	/// Lets the first UpdatePosition after Reset run even while the player is dead, paused or
	/// stopped, so the follower is placed and rotated once.
	/// </summary>
	bool initialUpdate;
	
	/// <summary>
	/// Once set, UpdatePosition skips path following and just moves the parent forward at speed;
	/// only setCurrentProportion clears it.
	/// </summary>
	bool sleepWalking;
	
	/// <summary>
	/// Cursor: the follower is on the segment from point index-1 to point index. A value of -1
	/// means no path has been taken yet, and UpdatePosition then does nothing.
	/// </summary>
	int index = -1;
	
	/// <summary>
	/// Despite the name, this holds the seconds already spent on the current segment; duration/time
	/// is the 0–1 progress along it.
	/// </summary>
	double duration;

	/// <summary>
	/// Seconds needed to cover the current segment at speed, as set by StartNextSection.
	/// </summary>
	double time;
	
	Vector3 simulateDirection;
	
	Vector3[] simulateWaypoints;
	
	Vector3[] simulateNormals = null;
	
	double simulateDuration;
	
	double simulateTime;
	
	int simulateIndex;
	
	Path simulatePathScript;
	
	Path savePathScript;
	int saveIndex;
	
	TurningCamera turningCamera;
	
	/// <summary>
	/// Finished paths, oldest first: UpdatePosition appends at the end and RemovePastPaths returns
	/// them to the pool from the front.
	/// </summary>
	public LinkedList<Path> pastPaths = new LinkedList<Path>();
	
	/// <summary>
	/// Returns the cursor to the no-path state (index -1, no current or queued path, empty
	/// pastPaths) and re-arms initialUpdate. The trigger position set is kept only when the caller
	/// passes false. time gets a fixed nonzero value until StartNextSection recomputes it.
	/// </summary>
	public void Reset(bool clearPathRoadTriggerSet = true)
	{
		if (clearPathRoadTriggerSet) {
			pathRoadTriggerSet.Clear();
		}
		
		pathScript = null;
		nextPathScript = null;
		
		index = -1;
		lastPath = null;
		pastPaths.Clear();
		
		initialUpdate = true;
		time = 0.04298052936792374;
	}
	
	public int getCurrentIndex() { 
		return index;
	}
	
	public double getTime() {
		return time;
	}
	
	public double getDuration() {
		return duration;
	}
	
	/// <summary>
	/// Holds -1 while not on a left or right turning path, and otherwise the progress through that
	/// path. That progress drives the turning-camera sway and returns to -1, with a notification,
	/// when the path ends.
	/// </summary>
	float turningProgress = -1;
	public float getTurningProgress() {
		return turningProgress;
	}
	public void setTurningPorgress(float _p) {
		turningProgress = _p;
	}
	
	bool needPutPlayerOnLeft;
	bool needPutPlayerOnRight;
	
	GameObject rootGameobject;
	public GameObject roationGameobject;
	
	
	IList<GameObject> roadToDelete;
	/// <summary>
	/// Gathers the parent road objects of every past, current, queued and ahead path before Reset
	/// clears those references, then returns them to the pool after one second. pathScript must be
	/// non-null here.
	/// </summary>
	public void deleteAllRoads() {
		roadToDelete = new List<GameObject>();
		foreach (Path path in pastPaths) {
			roadToDelete.Add(path.transform.parent.gameObject);
		}
		roadToDelete.Add(pathScript.transform.parent.gameObject);
		if (nextPathScript != null) {
			roadToDelete.Add(nextPathScript.transform.parent.gameObject);
		}
		if (pathAhead != null) {
			roadToDelete.Add(pathAhead.transform.parent.gameObject);
		}
		Reset();
		StartCoroutine(deleteAllRoadsWithDelay(roadToDelete));
	}
	
	IEnumerator deleteAllRoadsWithDelay(IList<GameObject> roads) {
		yield return new WaitForSeconds(1.0f);
		foreach (GameObject road in roads) {
			ObjectPool.DefaultObjectPool.returnObjectToPool(road);
		}
		roads.Clear();
	}
	
	/// <summary>
	/// Makes newPath current without touching index or the segment timing, drops any queued path
	/// and takes the new path's width factor.
	/// </summary>
	public void setPath(Path newPath) {
		pathScript = newPath;
		//need update
		nextPathScript = null;
		currentRoadWidthFactor = newPath.roadWidthFactor;
	}
	
	/// <summary>
	/// rootGameobject is the topmost ancestor, which UpdatePosition moves and rotates; speed is
	/// copied to speedBackup here.
	/// </summary>
	void Awake()  {
		GameObject platform = transform.parent.GetChild(0).gameObject;
		
		currentRoadWidthFactor = 1;
		
		roadCreatManager = GetComponent<RoadCreateManager>();
		turningCamera = GetComponent<TurningCamera>();
		
		Reset();
		
		speedBackup = speed;
		
		rootGameobject = gameObject;
		while(rootGameobject.transform.parent != null){
			rootGameobject = rootGameobject.transform.parent.gameObject;
		}
	}
	
	bool justSplitted = false;
	/// <summary>
	/// Shifts the parent along its right axis by the player's local sideways offset and zeroes that
	/// offset, so the player keeps its world position while its lane becomes the parent's center.
	/// If a left/right tween is still running, it is completed and camera X is reset to 0;
	/// otherwise camera X is shifted by the negated offset to compensate. justSplitted is set for
	/// RemovePastPaths.
	/// </summary>
	public void switchParentPositionToSide() {
		justSplitted = true;
		Vector3 camPos = Camera.main.transform.position;
		
		Player player = Player.sharedPlayer();
		if (player.leftRightDuration != -1 )
		{
			player.completeLeftRightMovement();
			player.completeCamLeftRightMovement();
			player.cameraManager.CameraPositionX = 0 ;
			player.isAutoTurning = false;
			Debug.LogError("still tweening");
		} else {
			player.cameraManager.CameraPositionX += -player.transform.localPosition.x;	
		}
		
		transform.parent.position += player.transform.localPosition.x * transform.parent.right;
		player.transform.localPosition = new Vector3(0, 
			player.transform.localPosition.y, player.transform.localPosition.z);
	}
	
	
	
	public float getZProportionByPosition(Vector3 position) {
		// Linear scan over every point but the last for the one closest to position.
		int minIndex = 0;
		float minDistannce = 1000000000;
		for(int i = 0 ; i < pathScript.GetPathLength() - 1 ; i++) {
			float dis = Vector3.Distance(pathScript.GetPathElement(i), position);
			if (dis < minDistannce) {
				minDistannce = dis;
				minIndex = i;
			}
		}
		
		RoadFollowerStatus status = new RoadFollowerStatus();
		if (minIndex == 0 || Vector3.Distance(pathScript.GetPathElement(index - 1), position) > Vector3.Distance(pathScript.GetPathElement(index + 1), position)) {
			status.singleProportion = Vector3.Distance(pathScript.GetPathElement(index), position) / Vector3.Distance(pathScript.GetPathElement(index + 1), pathScript.GetPathElement(index));
			status.index = minIndex + 1;
		}
		return 0;
	}
	
	/// <summary>
	/// Maps the cursor to a 0–1 fraction of the whole path: (index - 1 + progress) / (points - 1).
	/// Example: 11 points, index 4, halfway through the segment gives 3.5 / 10 = 0.35. Returns -1
	/// with no current path.
	/// </summary>
	public float getCurrentProportion() {
		if (pathScript == null) {
			return -1;
		}
		
		return (float)((index - 1 + duration / time) / (pathScript.GetPathLength() - 1));
	}
	
	public PositionAndRotation GetPostionByDelayTime(float delayTime){
		PositionAndRotation positionAndRotation;
		// Converts the delay into whole segments back, assuming every earlier segment took as long
		// as the current one. A negative result wraps onto lastPath at roughly 1 plus that
		// proportion.
		int indexMinus = (int)(delayTime / time);
		if (pathScript == null) {
			return null;
		}
		
		float delayedProportion = (float)((index - indexMinus - 1 + duration / time) / (pathScript.GetPathLength() - 1));
		if ( delayedProportion <0 ){
			if (lastPath == null) {
				lastPath = pathScript;
			}
			positionAndRotation = getPositionByProportion(lastPath,1 + delayedProportion - 0.00136f );
		}else{
			positionAndRotation = getPositionByProportion(pathScript,delayedProportion );
		}
		return positionAndRotation;
	}
	
	/// <summary>
	/// Adds distance, taken as a fraction of the current segment's length on bornPath, to the
	/// cursor's overall proportion. Example: a 4-unit segment and distance 2 add 0.5 / (points -
	/// 1).
	/// </summary>
	public float GetZPropotionByDistance(float distance,Path bornPath){
		float segmentLength = Vector3.Distance(bornPath.GetPathElement(index - 1), bornPath.GetPathElement(index));
		float segmentProportion = distance / segmentLength;
		return (float)((index + segmentProportion - 1  + duration / time) / (bornPath.GetPathLength() - 1));
	}
	
	/// <summary>
	/// Inverse of getCurrentProportion: floor picks the segment start, the remainder becomes
	/// in-segment progress, and the final point maps to the end of the last segment. Example: 0.35
	/// on 11 points gives start 3, progress 0.5, index 4; 1.0 gives start 10, pulled back to 9 with
	/// progress 1, index 10.
	/// </summary>
	public void setCurrentProportion(float zProportion) {
		sleepWalking = false;
		index = Mathf.FloorToInt(zProportion * (pathScript.GetPathLength() - 1));
		float singleProportion;
		if (index == pathScript.GetPathLength() - 1) {
			index--;
			singleProportion = 1;
		} else {
			singleProportion = zProportion * (pathScript.GetPathLength() - 1) - index;
		}
		index++;
		StartNextSection();
		
		// Must follow StartNextSection, which zeroes duration and recomputes time for the new
		// segment.
		duration = time * singleProportion;
	}
	
	public Vector3 getCurrentWaypointPosition() {
		// Centerline point at the current progress, moved roadWidth / currentRoadWidthFactor
		// against the parent's right axis, with the sign flipped for reverse followers.
		float proportion  = (float)(duration / time);
		Vector3 position = Vector3.Lerp(pathScript.GetPathElement(index - 1), pathScript.GetPathElement(index), proportion);
		position += roadWidth / currentRoadWidthFactor * -transform.parent.right * (reverse ?  -1 : 1);
		return position;
	}
	
	/// <summary>
	/// Positions of paths entered through "Momo" RoadTrigger triggers. Entries are removed when
	/// their path is returned to the pool, and CheckPathTriggerSet matches against them.
	/// </summary>
	HashSet<Vector3> pathRoadTriggerSet = new HashSet<Vector3>();
	
	/// <summary>
	/// Same proportion-to-segment mapping as setCurrentProportion, applied to any path without
	/// touching this follower's state. The position is offset by the full roadWidth along the path
	/// parent's right axis. The rotation blends this segment's look rotation into the next one's by
	/// in-segment progress, using normals at index*2-1; the last segment uses its own rotation
	/// alone.
	/// </summary>
	public static PositionAndRotation getPositionByProportion(Path path, float proportion) {
		PositionAndRotation positionAndRotation = new PositionAndRotation();
		int index = Mathf.FloorToInt(proportion * (path.GetPathLength() - 1));
		float singleProportion;
		if (index == path.GetPathLength() - 1) {
			index--;
			singleProportion = 1;
		} else {
			singleProportion = proportion * (path.GetPathLength() - 1) - index;
		}
		index++;
		Vector3 position = Vector3.Lerp(path.GetPathElement(index - 1), path.GetPathElement(index), singleProportion);
		position += roadWidth * path.transform.parent.right;
		positionAndRotation.position = position;
		
		Quaternion rotation;
		if (index < path.GetPathLength() - 1) {
			rotation = Quaternion.Lerp(Quaternion.LookRotation(path.GetPathElement(index) - path.GetPathElement(index - 1), path.GetNormalElement(index * 2 - 1)), 
				Quaternion.LookRotation(path.GetPathElement(index + 1) - path.GetPathElement(index), path.GetNormalElement((index + 1) * 2 - 1)), singleProportion);
		} else {
			rotation = Quaternion.LookRotation(path.GetPathElement(index) - path.GetPathElement(index - 1), path.GetNormalElement(index  * 2 - 1));
		}
		positionAndRotation.rotation = rotation  ;
		return positionAndRotation;
	}
	
	public void ReMovePostPathInPlayer(){
		RemovePastPaths (false);
	}		
	
	public void UpdatePosition ()
	{
		
		// In sleepwalk mode the parent coasts straight along its forward axis.
		if (sleepWalking) {
			transform.parent.transform.position += transform.parent.transform.forward * speed * Player.dt;
			
			return;
		}
		
		if (reverse ){
			// A reversed follower whose road object is no longer active switches to sleepwalking
			// instead of reading that path's points.
			if (pathScript != null && !pathScript.transform.parent.gameObject.activeSelf) {
				sleepWalking = true;
				Debug.Log("path is already recycled for reversed follower");
				return;
			}
		}
		if (index != -1) {
			//update condition 
			Player player = Player.sharedPlayer();
			if (!initialUpdate)	//first update can't return since needs to update rotation. let it display correct
			{
				if (!player.alive || player.isPause || player.isStop)
				{
					return;
				}
			}
			
			if (initialUpdate)
			{
				initialUpdate = false;
			}

			float dt = Player.dt;
			if(player.isFixedDt())
			{
				dt = Player.fixedDt;
			}
			// Advances elapsed time; the loop consumes whole segments and carries leftover time
			// into the next one. Example: time 0.5, duration 0.45 and dt 0.1 give 0.55, so index
			// moves on, StartNextSection resets the clock, and duration becomes the 0.05
			// carry-over.
			duration += dt;
			float schedule = (float)(duration / time);
			bool shouldSwitchRoadFollower = false;
			while (schedule >= 1) {
				double carryOver = duration - time;
				
				if (!reverse)
				{
					index ++;
				}
				else
				{
					index --;
				}	
					
				// Forward followers run off the end past the last point, and reversed ones when
				// index reaches 0, because the segment index-1..index needs index >= 1.
				if ((!reverse && index >= pathScript.GetPathLength()) ||
					(reverse && index == 0) )
				{
					// Finished forward paths are kept for later pooling, except the two named
					// start roads. Finishing one of the split start sections returns its sibling
					// to the pool at once and clears both static references.
					if (!reverse && 
					    !pathScript.transform.parent.gameObject.name.Equals("road-sea-start")
					    && !pathScript.transform.parent.gameObject.name.Equals("road-Fever-Start")
					    ) {
						pastPaths.AddLast(pathScript);
						if (pathScript == RoadCretor.leftStartSection) {
							ObjectPool.DefaultObjectPool.returnObjectToPool(RoadCretor.rightStartSection.transform.parent.gameObject);
							RoadCretor.leftStartSection = null;
							RoadCretor.rightStartSection = null;
						} else if (pathScript == RoadCretor.rightStartSection) {
							ObjectPool.DefaultObjectPool.returnObjectToPool(RoadCretor.leftStartSection.transform.parent.gameObject);
							RoadCretor.leftStartSection = null;
							RoadCretor.rightStartSection = null;
						}
					}
					if (turningProgress != -1) {
						turningProgress = -1;
						NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_FINISH_ON_TURNING_PATH);
					}
					// Takes the queued path. shouldSwitchRoadFollower makes the height adjustment
					// below run for the new path.
					pathScript = nextPathScript;
					//need update
					nextPathScript = null;
					shouldSwitchRoadFollower = true;
					
					if (reverse && pathScript == null) {
						index = -1;
						return;
					}
					// With nothing queued, a forward follower either force-switches onto the first
					// Path beside pathAhead's "RoadTrigger" child when pathAhead is a side path,
					// or falls back to sleepwalking. Either way, nothing is placed this frame.
					if (pathScript == null) {
						if (pathAhead.isLeft || pathAhead.isRight) {
							Debug.LogError("road split force switch!!!");
							string nextPathTriggerName = "RoadTrigger";
							Path nextPathScript_ = pathAhead.transform.parent.FindChild("RoadTrigger").transform.parent.gameObject.GetComponentsInChildren<Path>()[0];
							OnSwitchRoad(nextPathTriggerName, nextPathScript_);
							pathScript = nextPathScript;
						} else {
							sleepWalking = true;
						}
						return;
					}
					// A forward follower restarts at the first segment. On a left or right path it
					// recenters the parent on the player, freezes left/right movement and starts
					// turning progress; otherwise it applies the path's own freeze flag.
					if (!reverse) {
						index = 1;
						if (pathScript.isLeft || pathScript.isRight) {
							switchParentPositionToSide();
							player.setFreezeLeftRight(true);
							player.leftRightStatus = LeftRightStatus.MIDDLE;
							turningProgress = 0;
							NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_START_ON_TURNING_PATH);
							
							turningCamera.hasSwayedCamera = false;
							turningCamera.hasEndSwayCamera = false;
						} else {
							player.setFreezeLeftRight(pathScript.freezeLeftRight);
						}
					} else {
						// Reversed followers start at the last point of the new path, unless that
						// path's road object is already inactive.
						if (!pathScript.transform.parent.gameObject.activeSelf) {
							Debug.LogError("next path of reversed follower is already recycled!");
							sleepWalking = true;
							return;
						}
						index = pathScript.GetPathLength() - 1;
					}
					
					currentRoadWidthFactor = pathScript.roadWidthFactor;
					
					
				}
				// Time is recomputed for the new segment before the carry-over is restored,
				// because StartNextSection zeroes duration.
				StartNextSection();
				duration = carryOver;
				schedule = (float)(duration / time);
			}
			
			// Turning progress counts points: (index + schedule) / points. Past 0.28, a left path
			// starts the camera sway while hasSwayedCamera is false. The 0.6 end sway is reached
			// only when that first condition does not hold.
			if (turningProgress != -1) {
				turningProgress =  ((index + schedule ) * 1.0f) / pathScript.GetPathLength();
				if (turningProgress > 0.28f && !turningCamera.hasSwayedCamera) {
					if (pathScript.isLeft){
						turningCamera.StartTurnCamera(-10, -3, -2.5f, 1.5f);
		            }
				} else if (turningProgress > 0.6f && !turningCamera.hasEndSwayCamera) {
					turningCamera.EndTurnCamera(1.5f);
				}
			}
			
			//follow
			Quaternion rotation ;
			if (!reverse) {
				// Places the root on the segment and blends the rotation from this segment toward
				// the next by progress, so the heading turns smoothly across points; the last
				// segment uses its own direction. Reversed followers do the same, walking from
				// index toward index-1 and index-2.
				rootGameobject.transform.position = Vector3.Lerp(pathScript.GetPathElement(index - 1), pathScript.GetPathElement(index), schedule);
				if (index < pathScript.GetPathLength() - 1) {
					rotation = Quaternion.Lerp(Quaternion.LookRotation(pathScript.GetPathElement(index) - pathScript.GetPathElement(index - 1), pathScript.GetNormalElement(index * 2 - 1)), 
						Quaternion.LookRotation(pathScript.GetPathElement(index + 1) - pathScript.GetPathElement(index), pathScript.GetNormalElement((index + 1) * 2 - 1)), schedule);
				} else {
					rotation = Quaternion.LookRotation(pathScript.GetPathElement(index) - pathScript.GetPathElement(index - 1), pathScript.GetNormalElement(index  * 2 - 1));
				}
			} else {
				rootGameobject.transform.position = Vector3.Lerp(pathScript.GetPathElement(index), pathScript.GetPathElement(index - 1), schedule);
				if (index > 1) {
					rotation = Quaternion.Lerp(Quaternion.LookRotation(pathScript.GetPathElement(index - 1) - pathScript.GetPathElement(index ), pathScript.GetNormalElement(index * 2 - 1)), 
						Quaternion.LookRotation(pathScript.GetPathElement(index - 2) - pathScript.GetPathElement(index - 1), pathScript.GetNormalElement((index - 1) * 2 - 1)), schedule);
				} else {
					rotation = Quaternion.LookRotation(pathScript.GetPathElement(index - 1) - pathScript.GetPathElement(index), pathScript.GetNormalElement(index  * 2 - 1));
				}
			}
			
			if (roationGameobject != null) {
			}
			else {
				rootGameobject.transform.rotation = rotation;
			}
			
			Vector3 saveVector = rootGameobject.transform.position;
			
			// Shifts sideways by roadWidth / currentRoadWidthFactor against the rotated right
			// axis, flipped for reverse. It uses the computed rotation whether or not that
			// rotation was applied to the root.
			rootGameobject.transform.position -= roadWidth / currentRoadWidthFactor * (rotation * Vector3.right) * (reverse ? -1 : 1);
			
			
			// On a path switch, the new path's height sign requests one upward or downward player
			// adjustment. The flags are cleared in the same frame, including when they were set
			// from outside.
			if (shouldSwitchRoadFollower && pathScript.height > 0) {
				adjustHeightUp = true;
			} else if (shouldSwitchRoadFollower && pathScript.height < 0) {
				adjustHeightDown = true;
			}
			
			if (adjustHeightUp) {
				adjustHeightUp = false;
				Player.sharedPlayer().AdjustHeightUp();
			}
			
			if (adjustHeightDown) {
				adjustHeightDown = false;
				Player.sharedPlayer().AdjustHeightDown();
			}
			
			if (needPutPlayerOnRight)
			{
				needPutPlayerOnRight = false;
				player.putOnRight();
				player.cameraManager.CameraPositionX += Player.WIDTH_RIGHT;
			}

			if (needPutPlayerOnLeft)
			{
				needPutPlayerOnLeft = false;
				player.putOnLeft();
				player.cameraManager.CameraPositionX += Player.WIDTH_LEFT;
			}
		}

	}
	
	/// <summary>
	/// Returns past paths to the pool from the oldest forward, while forceDelete is set or the
	/// path's last point is more than 10 units from the player. It stops at the first path still
	/// near, so newer paths stay even if far. Split roads post a removal notification chosen by
	/// parent name, and each removed path's position leaves pathRoadTriggerSet. When there were
	/// past paths, a split was just taken and the current path is no longer a side path, the left
	/// split is removed half a second later.
	/// </summary>
	public void RemovePastPaths (bool forceDelete) {
		if(pastPaths.Count > 0) {
			Path pastPath = pastPaths.First.Value;
			
			while (true) {
				if ( forceDelete || (
					Vector3.Distance(pastPath.GetPathElement(pastPath.GetPathLength() - 1), Player.sharedPlayer().transform.position ) 
				  	> 10)) {

						if(pastPath.transform.parent.name.Equals("road-split"))
						{
							NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_REMOVE_ROAD_SPLIT_LEFT);
						}else if(pastPath.transform.parent.name.Equals("road-split-right"))
						{
							NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_REMOVE_ROAD_SPLIT_RIGHT);
						}
						
						pathRoadTriggerSet.Remove(pastPath.transform.position);
						ObjectPool.DefaultObjectPool.returnObjectToPool(pastPath.transform.parent.gameObject);
						pastPaths.Remove(pastPath);
						if(pastPaths.Count == 0)
							break;
						pastPath = pastPaths.First.Value;
				} else {
					break;
				}
			}
			
			if (justSplitted && pathScript != null && !pathScript.isRight && !pathScript.isLeft) {
				justSplitted = false;
				StartCoroutine(deleteSplitLeft());
			}
		}
	}
	
	/// <summary>
	/// After half a second, returns the split-left road held by RoadCreateManager to the pool and
	/// clears that reference. RemovePastPaths clears justSplitted before starting this, so it is
	/// not started again until the next split.
	/// </summary>
	IEnumerator deleteSplitLeft() {
		yield return new WaitForSeconds(0.5f);
		Path splitLeft = roadCreatManager.GetRoadManagerSplitLeft();
		pathRoadTriggerSet.Remove(splitLeft.transform.position);
		ObjectPool.DefaultObjectPool.returnObjectToPool(splitLeft.transform.parent.gameObject);
		roadCreatManager.SetRoadManagerSplitLeft(null);
	}
	
	
	/// <summary>
	/// True when any recorded trigger position lies within 1 unit of the given position, found by a
	/// linear scan of the set.
	/// </summary>
	public bool CheckPathTriggerSet(Vector3 pathToConsiderPos)
	{
		foreach(Vector3 v in pathRoadTriggerSet)
		{
			if(Vector3.Distance(v, pathToConsiderPos) < 1.0f)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Three branches, chosen by trigger name, the parent's name "Momo" and reverse; any other
	/// combination is ignored. A follower with no path yet (index -1) adopts the trigger's path at
	/// once and times its first segment. A follower already on a path keeps it and queues the new
	/// one in nextPathScript, for UpdatePosition to take at the path's end.
	/// </summary>
	public void OnSwitchRoad(string triggerObjectName,Path triggerObjectPath ) {
		if ( triggerObjectName == "RoadTrigger" && transform.parent.name == "Momo" ) {
			Path path = triggerObjectPath;
			
			pathRoadTriggerSet.Add(path.transform.position);
			
			lastPath = pathScript;
			pathScript = path;
			if (index == -1) {
				currentRoadWidthFactor = pathScript.roadWidthFactor;
				index = 1;
				StartNextSection();
				// Followers whose name starts with "RoadFollowerTrigger" start 1% along their
				// first path instead of at its first point.
				if (this.name.StartsWith("RoadFollowerTrigger")) {
					Debug.Log("set initial proportion");
					setCurrentProportion(0.01f);
				}
			} else {
				nextPathScript = pathScript;
				pathScript = lastPath;
			}
		} else if (triggerObjectName == "RoadTriggerEnd" && reverse) {
			if(gameObject.name == " RoadFollowerFish"){
				Debug.LogError("...............222222............");
			}	
				
			Path path = pathScript;
			pathScript = triggerObjectPath;
			if (index == -1) {
				Debug.Log("set index" );
				// A reversed follower starts at the point given by its proportion field. Example:
				// 0.5 on 11 points gives index 5.
				index = (int) (proportion * (pathScript.GetPathLength() - 1));
				StartNextSection();
			} else {
				nextPathScript = pathScript;
				pathScript = path;
			}
		} else if (!reverse && triggerObjectName == "RoadTrigger" && transform.parent.name != "Momo") {
			if(gameObject.name == " RoadFollowerFish"){
				Debug.LogError("...............1111111............");
			}
				
			Path path = pathScript;
			pathScript = triggerObjectPath;
			if (index == -1) {
				index = 1;
				StartNextSection();
			} else {
				nextPathScript = pathScript;
				pathScript = path;
			}
		}
	}
	
	private float getScaledSpeed() {
		return speed;
	}
	
	/// <summary>
	/// Zeroes elapsed time and sets time to segment length / speed. Example: a 5-unit segment at
	/// speed 10 takes 0.5 s; with speed 0 or below, each segment takes 1000 s.
	/// </summary>
	public void StartNextSection() {
		duration = 0;
		if (pathScript == null) {
			Debug.Log("pathscript is null");
		}
		float distance = Vector3.Distance(pathScript.GetPathElement(index - 1), pathScript.GetPathElement(index));
		if (getScaledSpeed() > 0) {
			time = distance / getScaledSpeed();
		} else {
			time = 1000;
		}
	}
	
	/// <summary>
	/// Simulation counterpart of StartNextSection. The cache is only filled while it holds -1, so
	/// every later simulated segment is timed with that first measured length.
	/// </summary>
	void SimulateStartNextSection() {
		simulateDuration = 0;
		if (cachedPathSingleSectionLength == -1) {
			cachedPathSingleSectionLength = Vector3.Distance(simulatePathScript.GetPathElement(simulateIndex - 1), simulatePathScript.GetPathElement(simulateIndex));
		}
		simulateTime = cachedPathSingleSectionLength / getScaledSpeed();
	}
	
	float cachedPathSingleSectionLength = -1;
	
	//get coins arounds,form a parabola
	public CoinSkipGenerationResult CreateSkipCoin(CoinSkipGenerationResult lastResult, int sectionCount, int[] flyPath, int skipIndex) {
		// Simulates skipping across the sea from the cursor in lastResult without moving the
		// follower: each fixed step advances along the paths and integrates vertical speed and
		// height. The starting vertical speed of each jump is read from flyPath[skipIndex + n], so
		// flyPath needs entries up to skipIndex + sectionCount - 1. Returns the path cursor after
		// sectionCount landings so a later call can continue from there, or null after 1000 steps.
		CoinSkipGenerationResult result = new CoinSkipGenerationResult();
		int createCount = 0;
		
		float coinDistanceConstant = 10;
		float coinGenTmpCounter = 0;
		simulateDuration = lastResult.duration;
		Debug.Log("start sim duration " + simulateDuration);
		simulateTime = lastResult.time;
		simulatePathScript = lastResult.path;
		
				
		float singleProportion;
		
		Player player = Player.sharedPlayer();
		
		Vector3 simulatePosition;
		
		// Height above the path starts at sea height; speedUp is the vertical speed, and acc is
		// the gravity added to it each step.
		float yValue = Player.seaHeight;
		
		simulateIndex = lastResult.index;
		if (simulateIndex == -1) {
			simulateIndex = 1;
		}
		
		
		int whileIndex = 0;
		
		float speedUp = flyPath[skipIndex];
		float acc = player.gravity;
		
		while (true) {
			whileIndex ++;
			if (whileIndex >= 1000) {
				Debug.LogError("Error !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				return null;
			}
			
			simulateDuration += Player.fixedDt;
			singleProportion = (float)(simulateDuration / simulateTime);
			while (singleProportion >= 1) {
				double carryOver = simulateDuration - simulateTime;
				
				simulateIndex ++;
				// Past the last point, the simulation continues on pathAhead from its first
				// segment.
				if (simulateIndex >= simulatePathScript.GetPathLength()) {
					//to right
					simulatePathScript = pathAhead;
					simulateIndex = 1;
				} else {
					
				}
				
				SimulateStartNextSection();
				simulateDuration = carryOver;
				singleProportion = (float)(simulateDuration / simulateTime);
			}
			
			// Updates velocity first, then height, each over one fixed step. Example: speed 5,
			// gravity -10 and step 0.02 give speed 4.8 and a height gain of 0.096.
			speedUp += acc * Player.fixedDt;
			yValue += speedUp * Player.fixedDt;
			
			simulatePosition = Vector3.Lerp(
				simulatePathScript.GetPathElement(simulateIndex - 1),
				simulatePathScript.GetPathElement(simulateIndex),
				singleProportion);
			
			Vector3 normal;
			Vector3 forwardDirection ;
			if (simulateIndex < simulatePathScript.GetPathLength() - 1) {
				normal = Vector3.Lerp(
					simulatePathScript.GetNormalElement(simulateIndex * 2 - 1),
					simulatePathScript.GetNormalElement((simulateIndex + 1) * 2 - 1),
					singleProportion);
				forwardDirection = Vector3.Lerp(
					simulatePathScript.GetPathElement(simulateIndex) - simulatePathScript.GetPathElement(simulateIndex - 1),
					simulatePathScript.GetPathElement(simulateIndex + 1) - simulatePathScript.GetPathElement(simulateIndex),
					singleProportion);
			} else {
			
				normal = simulatePathScript.GetNormalElement(simulateIndex * 2 - 1);
				forwardDirection = simulatePathScript.GetPathElement(simulateIndex) - simulatePathScript.GetPathElement(simulateIndex - 1);
			}
			// Side direction perpendicular to both the travel direction and the blended normal.
			// The coin sits roadWidth along it and yValue along the normal.
			Vector3 rightDirection = Vector3.Cross(forwardDirection, normal).normalized;
			Vector3 leftDirection = -rightDirection;
			
			simulatePosition += roadWidth * rightDirection;
			simulatePosition += normal * yValue;
			
			// A descending arc within 1 unit of sea height counts as a landing. A coin is placed
			// there, the in-flight spacing restarts, the next jump's speed is loaded, and after
			// sectionCount landings the cursor is returned.
			if (yValue < Player.seaHeight + 1.0f && speedUp < 0) {
				//on sea just on sea
				simulatePosition = Vector3.Lerp(
					simulatePathScript.GetPathElement(simulateIndex - 1),
					simulatePathScript.GetPathElement(simulateIndex),
					singleProportion);
				if (simulateIndex < simulatePathScript.GetPathLength() - 1) {
					normal = Vector3.Lerp(
						simulatePathScript.GetNormalElement(simulateIndex * 2 - 1),
						simulatePathScript.GetNormalElement((simulateIndex + 1) * 2 - 1),
						singleProportion);
					forwardDirection = Vector3.Lerp(
						simulatePathScript.GetPathElement(simulateIndex) - simulatePathScript.GetPathElement(simulateIndex - 1),
						simulatePathScript.GetPathElement(simulateIndex + 1) - simulatePathScript.GetPathElement(simulateIndex),
						singleProportion);
				} else {
				
					normal = simulatePathScript.GetNormalElement(simulateIndex * 2 - 1);
					forwardDirection = simulatePathScript.GetPathElement(simulateIndex) - simulatePathScript.GetPathElement(simulateIndex - 1);
				}
				rightDirection = Vector3.Cross(forwardDirection, normal).normalized;
				leftDirection = -rightDirection;
				
				simulatePosition += roadWidth * rightDirection;
				simulatePosition += normal * yValue;
				
				coinGenTmpCounter = 0;
				GameObject coin = ObjectPool.DefaultObjectPool.GetObjectFromPool("Coin", null, null);
				coin.transform.position = simulatePosition;
				coin.GetComponent<Coin>().isAutogenerated = true;
				
				createCount ++;
				skipIndex ++;
				if (createCount < sectionCount) {
					speedUp = flyPath[skipIndex];
					acc = player.gravity;
				} else {
					result.path = simulatePathScript;
					result.index = simulateIndex;
					result.duration = simulateDuration;
					result.time = simulateTime;
					return result;
				}
				
			} else {
				// In flight, a coin is dropped every coinDistanceConstant units travelled.
				// Example: speed 20 and step 0.02 cover 0.4 per step, so roughly one coin every 25
				// steps.
				coinGenTmpCounter += getScaledSpeed() * Player.fixedDt;
				if (coinGenTmpCounter >= coinDistanceConstant) {
					simulatePosition = Vector3.Lerp(
						simulatePathScript.GetPathElement(simulateIndex - 1),
						simulatePathScript.GetPathElement(simulateIndex),
						singleProportion);
					if (simulateIndex < simulatePathScript.GetPathLength() - 1) {
						normal = Vector3.Lerp(
							simulatePathScript.GetNormalElement(simulateIndex * 2 - 1),
							simulatePathScript.GetNormalElement((simulateIndex + 1) * 2 - 1),
							singleProportion);
						forwardDirection = Vector3.Lerp(
							simulatePathScript.GetPathElement(simulateIndex) - simulatePathScript.GetPathElement(simulateIndex - 1),
							simulatePathScript.GetPathElement(simulateIndex + 1) - simulatePathScript.GetPathElement(simulateIndex),
							singleProportion);
					} else {
					
						normal = simulatePathScript.GetNormalElement(simulateIndex * 2 - 1);
						forwardDirection = simulatePathScript.GetPathElement(simulateIndex) - simulatePathScript.GetPathElement(simulateIndex - 1);
					}
					rightDirection = Vector3.Cross(forwardDirection, normal).normalized;
					leftDirection = -rightDirection;
					
					simulatePosition += roadWidth * rightDirection;
					simulatePosition += normal * yValue;
					
					coinGenTmpCounter = 0;
					GameObject coin = ObjectPool.DefaultObjectPool.GetObjectFromPool("Coin", null, null);
					coin.transform.position = simulatePosition;
					coin.GetComponent<Coin>().isAutogenerated = true;
				}
			}
		}
	}
}
