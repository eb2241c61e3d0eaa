using UnityEngine;

/// <summary>
/// The SwitchTrigger at an alley's entrance (road-xiang-start-*). The runner's PlayerNoumenon passing it is moved into
/// the alley (Player.TransferToXiang) if it swiped toward the alley; any other runner runs on on its road, and the alley
/// it passed is no longer pending.
/// </summary>
public class XiangSwitchTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "PlayerNoumenon" && Player.sharedPlayer().xiangPath != null) {
			Player.sharedPlayer().TransferToXiang();
			if (!Player.sharedPlayer().isSwitchingToXiang) {
				Player.sharedPlayer().xiangPath = null;
			}
		}
	}
}
