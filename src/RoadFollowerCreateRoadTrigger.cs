using UnityEngine;

public class RoadFollowerCreateRoadTrigger : MonoBehaviour {
	
	//Begin Player Collision With RoadCreateManager
	void OnTriggerEnter(Collider other) {
		
		// Forwards RoadTrigger hits to the player's follower's RoadCreateManager so road gets
		// built ahead. It needs both the shared player and its follower.
		if (other.gameObject.name == "RoadTrigger" && Player.sharedPlayer() != null && Player.sharedPlayer().roadFollower != null){
			Player.sharedPlayer().roadFollower.GetComponent<RoadCreateManager>().OnTriggerEnterCreateRoad(other);
		}
	}
	//**End Player Collision With RoadCreateManager**
	
	
}
