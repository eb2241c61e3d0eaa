/*
 * Reacts to colliders reported to OnTriggerEnterCreateRoad by generating the following roads and
 * switching the follower onto the entered road. Awake caches the RoadManager and RoadFollower from
 * this object. Either may be null, and each step runs only when its component exists. The
 * split-left accessors read and write the RoadManager's splitLeft field.
 */
using UnityEngine;

public class RoadCreateManager : MonoBehaviour {
	private RoadManager roadManager;
	private RoadFollower roadFollower;

	void Awake () {
		roadManager = GetComponent<RoadManager>();
		roadFollower = transform.GetComponent<RoadFollower>();
	}

    public Path GetRoadManagerSplitLeft() {
        return roadManager.splitLeft;
    }

    public void SetRoadManagerSplitLeft(Path path) {
        roadManager.splitLeft = path;
    }

	public void OnTriggerEnterCreateRoad (Collider other) {
		// Generation happens only for triggers named RoadTrigger while this object's parent is the
		// one named Momo.
		if (other.gameObject.name == "RoadTrigger" && transform.parent.name == "Momo" && roadManager != null) {
			Path pathFromRoad = other.gameObject.transform.parent.gameObject.GetComponentsInChildren<Path>()[0];

		    // A trigger position the follower already holds returns early, which also skips the
		    // road switch below.
		    if (Player.sharedPlayer().roadFollower.CheckPathTriggerSet(pathFromRoad.transform.position)) {
				//same trigger, dont recreate
				return;
		    }
		    roadManager.GenerateNextRoads(pathFromRoad);
		}

		// Runs for any trigger name, not only RoadTrigger, and passes that name on to the
		// follower.
		if (roadFollower != null) {
			var triggerName = other.gameObject.name;
			var newPath = other.gameObject.transform.parent.gameObject.GetComponentsInChildren<Path>()[0];
		    roadFollower.OnSwitchRoad(triggerName, newPath);
		}
	}
}
