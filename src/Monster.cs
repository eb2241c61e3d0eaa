using UnityEngine;

/// <summary>
/// A monster on the road: child 0 holds its TounchTrigger (the runner's attacks find it by that
/// name, two levels below), child 2 its effects. Struck (by the runner's attack or an obstacle it
/// runs into), it is knocked back dead once, its trigger goes and the kill is counted; a fall zone
/// takes it off the road. The pool brings it back alive.
/// </summary>
public class Monster : PoolObjectBehavior {
	public MonsterState mosterState = MonsterState.IDEL;

	public override void Reset(Transform bornTransform, Transform localTransform) {
		mosterState = MonsterState.IDEL;
		transform.GetChild(0).gameObject.SetActive(true);
	}

	public void MonsterDie() {
		if (mosterState == MonsterState.DIEBACK) return;
		mosterState = MonsterState.DIEBACK;
		transform.GetChild(0).gameObject.SetActive(false);
		JinxAudioService.AudioService.PlaytAudio("MonsterDie", 1f);
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().KillMonster();
		Player.sharedPlayer().ingamedatamanager.addKilledMonsterCount();
	}

	public void fallDown() {
		gameObject.SetActive(false);
	}
}
