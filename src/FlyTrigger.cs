using UnityEngine;

public class FlyTrigger : MonoBehaviour {

	Player playerScript;
	// Use this for initialization
	void Start () {
		playerScript = Player.sharedPlayer ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only the object named PlayerNoumenon sets the static flag, and nothing here clears it.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "PlayerNoumenon") {
			Debug.LogError("can fly");
			Player.canFly = true;
		}
	}

}
