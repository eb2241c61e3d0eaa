/*
 * Acts as a trigger: when the object named PlayerNoumenon enters it, it records an accelerator
 * stat and calls SpeedManager.OnAccelerator, unless the player's deathRushDuration is zero or
 * more.
 */
using UnityEngine;
using System.Collections;

public class Accelerator : MonoBehaviour {
	private SpeedManager speedManager;
	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "PlayerNoumenon") {
			if(Player.sharedPlayer().deathRushDuration >= 0) {
				return;
			}
			// The SpeedManager is looked up on the first hit and then cached.
			if(speedManager == null) {
				speedManager = Player.sharedPlayer().GetComponent<SpeedManager>();
			}
			StartCoroutine(PlayDieRushAudio());
			Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_ACCELERATOR_EFFECTION, 1f);
			speedManager.OnAccelerator();
		}
	}

	IEnumerator PlayDieRushAudio() {
		yield return new WaitForSeconds(0.5f);
	}
}
