using UnityEngine;

public class PlayerUpStart : MonoBehaviour {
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
			// Only raises the flag. PlayerUpEnd clears it and restores gravity.
			playerScript.upFactorSwitch = true;
			Debug.Log("glide Start!");
		}
	}
}
