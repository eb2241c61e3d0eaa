using UnityEngine;

/// <summary>
/// The monster's TounchTrigger (two levels below its Monster): the runner that runs into it without attacking (a jump,
/// a dive or a lane change at the monster strikes it before: SwichRoadCrashCheck) and is not invincible (a rush, an
/// enlarge) is struck by the monster.
/// </summary>
public class MonsterTouch : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		Player player = Player.sharedPlayer();
		if (other.gameObject.name == "PlayerNoumenon" && !player.isAttacking && !player.isInvincible() && !player.enlargeInvincible && !player.inDieAnimation) {
			transform.parent.parent.GetComponent<Monster>().AttackPlayer();
		}
	}
}
