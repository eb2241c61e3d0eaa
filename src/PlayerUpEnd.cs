using UnityEngine;

public class PlayerUpEnd : MonoBehaviour {
	
	private Player playerScript;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "PlayerNoumenon") {
			playerScript = Player.sharedPlayer ();
			// Clears leftover vertical speed before the gravity sign is flipped back.
			playerScript.velocityY = 0;
			playerScript.gravity = -14;
			playerScript.upFactorSwitch = false;
			Debug.Log("up glide End!");
		}
	}
}
