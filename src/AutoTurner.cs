/*
 * Tracks when the object named PlayerNoumenon is inside this trigger. On entry it copies givenPos
 * into the shared player's autoTurnerGivenPos, and on exit it sets that field to -2.
 */
using UnityEngine;

public class AutoTurner : MonoBehaviour
{
	public bool freezeLeftRight;
	public int givenPos=-1;
    public bool isApplicableToEnlarge = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public static void PutOnCorrectLane(int givenPos) {
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.name=="PlayerNoumenon") {
            Player.sharedPlayer().autoTurnerGivenPos = givenPos;
            Debug.Log(Player.sharedPlayer().isInvincible() + "fghfg" + Player.sharedPlayer().enlargeInvincible);
            // Passes when the player is invincible, or when the player is enlarged and this turner
            // responds to enlargement.
            if (Player.sharedPlayer().isInvincible() || (Player.sharedPlayer().enlargeInvincible && this.isApplicableToEnlarge)) {
                if (!Player.sharedPlayer().IsBouncingFromSide()) {
                }
            }
		}
	}
	void OnTriggerExit(Collider other){
		if(other.gameObject.name=="PlayerNoumenon") {
			// -2 differs from givenPos's default of -1.
			Player.sharedPlayer().autoTurnerGivenPos=-2;
		}
	}
}
