/*
 * Respawns the player at this point on its path after a death. It rebuilds the RoadFollower's path
 * chain so that this point's path is current, sets the proportion along it, and moves the player
 * to the lane and height recorded as the born position.
 */
using UnityEngine;

public class RelivePointObject : PathAwareObject {
	public override void setBornPosition(Path _path, float _zProportion, Vector3 _bornLocalPosition) {
		path = _path;
		zProportion = _zProportion;
		bornLocalPosition = _bornLocalPosition;
	}

	public void RelivePlayers() {
        RoadFollower roadFollower = Player.sharedPlayer().roadFollower;
        Debug.LogError(".............." + roadFollower);
		if(roadFollower != null) {
            Path nextPath = roadFollower.GetNextPathScript();
			if(nextPath != null) {
				Debug.Log("next path upon death " + nextPath.transform.position);
			}
            Path pathAhead = roadFollower.pathAhead;
            // A point lying on pathAhead is refused, and nothing is changed.
            if(path == pathAhead) {
                Debug.LogError("relive point is too far !!!!!");
                return;
            }
			// When the point sits on the next path, the current path becomes a past path too, so
			// RemovePastPaths clears it and pathAhead becomes the following path.
			if(nextPath == path) {
				roadFollower.pastPaths.AddLast(roadFollower.pathScript);	
			}
			roadFollower.RemovePastPaths(true);
			roadFollower.Reset(false);
			roadFollower.enabled = activeAtStart;
			roadFollower.setPath(path);
            roadFollower.setCurrentProportion(zProportion);
            if (nextPath == path)
            {
                Debug.LogError("pathAhead.name" + pathAhead.name);
                roadFollower.SetNextPathScript(pathAhead);
            }
            else {
                roadFollower.SetNextPathScript(nextPath);
            }
            if (nextPath != null)
            {
                // A gap of more than 120 units between the current and next path pauses the run
                // and removes control.
                if (Vector3.Distance(roadFollower.pathScript.transform.position, nextPath.transform.position) > 120)
                {
                    Debug.LogError("path not in corectpostion");
                    Player.sharedPlayer().isPause = true;
                    Player.sharedPlayer().isControl = false;
                }
            }

			// The lane comes from the born x: below -1 is left, above 1 is right, anything else is
			// middle, so x = 0.5 gives the middle lane; only y is copied directly.
			if(bornLocalPosition.x < -1) {
				Player.sharedPlayer().putOnLeft();
			}else if(bornLocalPosition.x > 1) {
				Player.sharedPlayer().putOnRight();
			}else{
				Player.sharedPlayer().setToMiddle();
			}

			Player.sharedPlayer().transform.localPosition = new Vector3(
				Player.sharedPlayer().transform.localPosition.x, 
				bornLocalPosition.y, 
				Player.sharedPlayer().transform.localPosition.z);
            Debug.LogError(".............." + Player.sharedPlayer().transform.localPosition);
            Debug.LogError(".............." + Player.sharedPlayer().transform.parent.position);
		}
	}
}
