using System.Collections;
using UnityEngine;

/// <summary>
/// Added to the player in Player.Awake. Before a lane change, dive or jump it looks for a monster
/// in the way: a monster is known by its "TounchTrigger" collider, with the Monster two levels
/// above it. A check returns the distance ahead to the nearest one in reach (one second of
/// running, or a jump's length) or -1, and keeps that monster in beCrashObj_1; CrashDo and
/// CrashJumpMonster strike it after the given time.
/// </summary>
public class SwichRoadCrashCheck : MonoBehaviour {
	public GameObject beCrashObj_1;
	public GameObject beCrashObj_2;

	public double CrashLeftCheck() {
		return Check(Player.WIDTH_LEFT, Player.sharedPlayer().roadFollower.speed);
	}

	public double CrashRightCheck() {
		return Check(Player.WIDTH_RIGHT, Player.sharedPlayer().roadFollower.speed);
	}

	public double CrashDownCheck() {
		return Check(0f, Player.sharedPlayer().roadFollower.speed);
	}

	/// <summary>
	/// Reaches as far as a jump of the given half time carries the player, plus extraDistance.
	/// </summary>
	public double CrashJumpCheck(float height, float halfTime, int extraDistance) {
		return Check(0f, Player.sharedPlayer().roadFollower.speed * 2f * halfTime + extraDistance);
	}

	/// <summary>
	/// laneOffset is the lane's x relative to the player's; reach is how far ahead to look.
	/// </summary>
	private double Check(float laneOffset, float reach) {
		beCrashObj_1 = null;
		Transform momo = transform.parent;
		double nearest = -1;
		foreach (Collider c in FindObjectsOfType<Collider>()) {
			if (c.name != "TounchTrigger" || !c.gameObject.activeInHierarchy) {
				continue;
			}
			Vector3 local = momo.InverseTransformPoint(c.transform.position);
			float ahead = local.z - transform.localPosition.z;
			if (Mathf.Abs(local.x - transform.localPosition.x - laneOffset) < Player.WIDTH / 2 && ahead > 0 && ahead <= reach && (nearest == -1 || ahead < nearest)) {
				nearest = ahead;
				beCrashObj_1 = c.transform.parent.parent.gameObject;
			}
		}
		return nearest;
	}

	public void CrashDo(float time) {
		StartCoroutine(Crash(beCrashObj_1, time));
	}

	public void CrashJumpMonster(float time) {
		StartCoroutine(Crash(beCrashObj_1, time));
	}

	public void CleanTarget() {
		StopAllCoroutines();
		beCrashObj_1 = null;
		beCrashObj_2 = null;
	}

	private IEnumerator Crash(GameObject target, float time) {
		yield return new WaitForSeconds(time);
		if (target != null) {
			beCrashObj_1 = target;
			Player.sharedPlayer().particleActiveManager.CreateAttackSpark();
			target.SendMessage("MonsterDie", SendMessageOptions.DontRequireReceiver);
		}
	}
}
