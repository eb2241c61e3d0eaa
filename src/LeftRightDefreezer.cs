using UnityEngine;

public class LeftRightDefreezer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "PlayerNoumenon") {
			Debug.Log("left right freezer "+transform.position+" "+name);
			// This only clears the left/right freeze. Nothing here sets it back.
			Player.sharedPlayer().setFreezeLeftRight(false);
		}
	}
}
