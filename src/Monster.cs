using UnityEngine;

/// <summary>
/// A monster on the road: child 0 holds its TounchTrigger (the runner's attacks find it by that
/// name, two levels below), child 2 its effects. Struck (by the runner's attack or an obstacle it
/// runs into), it is knocked back dead once, its trigger goes and the kill is counted; a fall zone
/// takes it off the road. Run into unattacked, it strikes the runner. The pool brings it back alive.
/// </summary>
public class Monster : PoolObjectBehavior {
	public MonsterState mosterState = MonsterState.IDEL;
	/// <summary>
	/// How far along its road the monster stands (PathAwareObjectChildForMonster places it there).
	/// </summary>
	public float advanceDistance;

	public override void Reset(Transform bornTransform, Transform localTransform) {
		Reset();
	}

	public void Reset() {
		mosterState = MonsterState.IDEL;
		transform.GetChild(0).gameObject.SetActive(true);
		// Back from the pool, it waits where it is placed until the runner nears it again (FishEnabler).
		transform.GetChild(0).GetComponent<BasicMovement>().PauseMove();
	}

	/// <summary>
	/// Running off, it stops on the last stretch of its own road: the roads past it may not be made yet, or fork.
	/// </summary>
	void Update() {
		RoadFollower follower = transform.GetChild(0).GetChild(1).GetComponent<RoadFollower>();
		if (follower.pathScript != null && follower.getCurrentIndex() >= follower.pathScript.GetPathLength() - 1) {
			transform.GetChild(0).GetComponent<BasicMovement>().PauseMove();
		}
	}

	public void MonsterDie() {
		if (mosterState == MonsterState.DIEBACK) return;
		mosterState = MonsterState.DIEBACK;
		transform.GetChild(0).gameObject.SetActive(false);
		JinxAudioService.AudioService.PlaytAudio("MonsterDie", 1f);
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().KillMonster();
		Player.sharedPlayer().ingamedatamanager.addKilledMonsterCount();
	}

	/// <summary>
	/// The runner ran into it unattacked (MonsterTouch): it strikes once, and the runner loses a point of blood; the last
	/// point ends the run (InGameDataManager.subBlood).
	/// </summary>
	public void AttackPlayer() {
		if (mosterState != MonsterState.IDEL) return;
		mosterState = MonsterState.ATTACKING;
		Player.sharedPlayer().ingamedatamanager.subBlood();
	}

	/// <summary>
	/// Pushed off a side wall into the next lane, as the runner is (Player.moveBackLeftRight).
	/// </summary>
	public void moveBackLeftRight(GameObject sideWall, GameObject monster) {
		BasicMovement movement = monster.transform.GetChild(0).GetComponent<BasicMovement>();
		movement.moveBackLeftRight(movement.transform.parent.InverseTransformPoint(sideWall.transform.position), sideWall);
	}

	public void fallDown() {
		gameObject.SetActive(false);
	}
}
