using UnityEngine;

/// <summary>
/// A monster on the road. Struck (by the runner's attack or an obstacle it runs into), it is
/// knocked back dead once and the kill is counted; a fall zone takes it off the road.
/// </summary>
public class Monster : MonoBehaviour {
	public MonsterState mosterState = MonsterState.IDEL;

	public void MonsterDie() {
		if (mosterState == MonsterState.DIEBACK) return;
		mosterState = MonsterState.DIEBACK;
		JinxAudioService.AudioService.PlaytAudio("MonsterDie", 1f);
		Player.sharedPlayer().ingamedatamanager.addKilledMonsterCount();
	}

	public void fallDown() {
		gameObject.SetActive(false);
	}
}
