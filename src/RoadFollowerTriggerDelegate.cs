using UnityEngine;


public class RoadFollowerTriggerDelegate : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}

	//Begin Player Collision With Path
	void OnTriggerEnter(Collider other) 
	{	
		if (other.gameObject.name == "RoadTrigger" && Player.sharedPlayer() != null && Player.sharedPlayer().roadFollower != null) 
		{
			string triggerObjectEventName = other.gameObject.name;

			// The Path is the first one found under the trigger's parent. Note that this object's
			// own RoadFollower gets the event, not the player's.
			Path triggerObjectPath = other.gameObject.transform.parent.gameObject.GetComponentsInChildren<Path>()[0];
			
			GetComponent<RoadFollower>().OnSwitchRoad(triggerObjectEventName,triggerObjectPath );
		}
	}
	//**End Player Collision With Path**




}
