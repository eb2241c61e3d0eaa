/*
 * Builds the roads after a given road. GenerateNextRoads gets one or two results from RoadSelector
 * and connects each to currentRoad. The first result goes to PatternManager. A second result, from
 * a split, activates the first child of roadblockSelector and resets its ObstacleManager with that
 * path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoadManager : MonoBehaviour {
	private RoadSelector roadSelector;
	public	Path			splitLeft;
	public HashSet<Vector3>	connectedPaths = new HashSet<Vector3>();
	void Awake() {
		roadSelector = GetComponent<RoadSelector>();
	}
	
	void Update () {
	
	}

	public void GenerateNextRoads(Path currentRoad) {
		// get 2 next roads, 1 next road if path split for not lost in the same path unintensionally
		IList<RoadSelectResult> nextRoads = roadSelector.GetNextRoads();
		for(int pathIdx = 0; pathIdx < nextRoads.Count; pathIdx++) {
			RoadSelectResult result = nextRoads[pathIdx];
			Path path = RoadConnector.ConnectRoad(currentRoad, result);
			if(pathIdx == 0 && nextRoads.Count > 1) {
				splitLeft = path;
			}
			// This is overwritten on each pass, so it ends up holding the last connected path.
			Player.sharedPlayer().roadFollower.pathAhead = path;

			PatternManager patternManager = GetComponent<PatternManager>();
			if(pathIdx == 0) {
				patternManager.OnNextRoadReady(path);
			} else if(pathIdx == 1) {
				GameObject go = GameObject.Find("roadblockSelector").transform.GetChild(0).gameObject;
				go.SetActive(true);
				ObstacleManager obstacleManager = go.GetComponent<ObstacleManager>();


				// The reset comes first: Cleanup clears currentPath, so the switch takes the new
				// path as current.
				obstacleManager.OnResetObstacleManager();
				obstacleManager.OnSwitchToNextRoadWithPath(path);
			}
		}		
	}

}
