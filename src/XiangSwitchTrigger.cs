using UnityEngine;

/// <summary>
/// The SwitchTrigger at an alley's entrance (road-xiang-start-*). The runner's PlayerNoumenon passing it is moved into
/// the alley (Player.TransferToXiang) if it swiped toward the alley; any other runner runs on on its road.
/// </summary>
public class XiangSwitchTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "PlayerNoumenon" && Player.sharedPlayer().xiangPath != null) {
			Player.sharedPlayer().TransferToXiang();
		}
	}
}
