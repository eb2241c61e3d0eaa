/*
 * Ends a dodge when PlayerNoumenon enters this trigger, resetting the static dodge and swim-down
 * flags plus playerDodgeControllOther.canXiaZuan.
 */
using UnityEngine;

public class playerDodgeEndControll : MonoBehaviour {
	Player playerScript;
		
	// Use this for initialization
	void Awake () {
		playerScript = Player.sharedPlayer ();		
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	void OnTriggerEnter (Collider other){
		if (other.gameObject.name == "PlayerNoumenon"){
			// A fall or crash death returns early, leaving all three flags as they are.
			if(Player.sharedPlayer().fallDie || Player.sharedPlayer().crashDie) {
				return;
			}
			
			if (Player.isDodge && !playerScript.invincibleBuff && playerScript.alive ){
			}
			
			Player.isDodge = false;
			Player.isAlreadySwimDown = false;
			
			playerDodgeControllOther.canXiaZuan = false;
		}
	}
}
