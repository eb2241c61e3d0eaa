using UnityEngine;

public class PlayerDownEnd : MonoBehaviour {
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
			// Clears leftover vertical speed so the glide does not carry into normal falling.
			playerScript.velocityY = 0;
			playerScript.gravity = 14;
			playerScript.downFactorSwitch = false;
			Debug.Log("glide End!");
		}
	}
}
