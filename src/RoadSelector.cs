using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class RoadSelector : MonoBehaviour {
	private int roadIdx = 1; // The index of the road in a level, used to select from adr lists

	void Awake() {
		// register the observers
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_ON_PATTERN_WILL_CHANGE);
	}

	/// <summary>
	/// With the default of 1 the first call skips entry 0; this makes the next call read it.
	/// </summary>
	public void OnSwitchToXiang() {
		roadIdx = 0;
	}

	/// <summary>
	/// Returns one road, or two for "road-split": left with -1, right with 1. roadIdx advances once
	/// per call either way, so a fork uses one list entry.
	/// </summary>
	public virtual IList<RoadSelectResult> GetNextRoads() {
		// get next route according to current Level
		string curLevel = Player.sharedPlayer().levelManager.GetCurrentLevel();
		string nextRoad = Player.sharedPlayer().levelManager.GetLevelToRoad()[curLevel][roadIdx];

		IList<RoadSelectResult> nextPaths = new List<RoadSelectResult>();
		if(nextRoad.Equals("road-split")) {
			nextPaths.Add(new RoadSelectResult(nextRoad, -1, 0));
			nextPaths.Add(new RoadSelectResult("road-split-right", 1, 0));
		}else {
			nextPaths.Add(new RoadSelectResult(nextRoad, 0, 0));
		}

		roadIdx ++;
		
		
		// curLevel was read before this check, so roads returned by this call still come from the
		// old level's list.
		if(roadIdx == Player.sharedPlayer().levelManager.GetLevelToRoad()[curLevel].Count) {
			roadIdx = 0; // Get back to the first 
			
			Player.sharedPlayer().levelManager.GotoNextLevel();
		}
		return nextPaths;
	}


}
