using UnityEngine;

public class PlayerDownStart : MonoBehaviour {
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
			// Only raises the flag. PlayerDownEnd clears it and restores gravity.
			playerScript.downFactorSwitch = true;
			Debug.Log("glide Start!");
		}
	}
}
