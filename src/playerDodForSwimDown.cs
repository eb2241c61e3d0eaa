using UnityEngine;

/// <summary>
/// Only the player body collider counts; a dive already under way marks this obstacle dodged.
/// </summary>
public class playerDodForSwimDown : MonoBehaviour {
	Player playerScript;

	private bool isSwimDown;
	private bool swimDownCheack;



	// Use this for initialization
	void Start () {
		playerScript = Player.sharedPlayer();	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other){
		if (other.gameObject.name == "PlayerNoumenon"){
		
			if (Player.isAlreadySwimDown){
					Player.isDodge = true;
			}else {
				Player.isDodge = false;
			}
		}
	
	}
}
