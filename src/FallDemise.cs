/*
 * Makes the player fall when it enters this trigger, unless it is invincible or auto-jumping,
 * passing the local Y from an optional LocalYRecorder or 0 if there is none. A monster's
 * TounchTrigger entering kills that monster and drops it.
 */
using UnityEngine;

public class FallDemise : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		gameObject.layer = 20;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "PlayerNoumenon") {
			if (Player.sharedPlayer().isInvincible() || Player.sharedPlayer().isJumpingByAutoPilot) {
				return;
			}
			
			LocalYRecorder recorder = GetComponent<LocalYRecorder>();
			
			if (recorder != null) {
				Player.sharedPlayer().fallDown(recorder.GetLocalY());
			} else {
				Player.sharedPlayer().fallDown(0);
			}
		}
		
		if (other.gameObject.name == "TounchTrigger") {
			// Expects the Monster component two parents above the trigger collider.
			Monster monster = other.transform.parent.parent.GetComponent<Monster>();
			monster.MonsterDie();
			monster.fallDown();
		}
	}
}
