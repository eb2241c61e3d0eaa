using UnityEngine;

/// <summary>
/// The guide before an alley's start (GameGuideAlleyStarter_L or _R in the level data). The runner's PlayerNoumenon passing it
/// makes the alley ahead the player's: xiangPath is the Path of the alley's start (xiangRoadName), and xiangLevelName
/// the level whose pieces the alley draws. A swipe toward the alley then marks the switch (Player.UserInput).
/// </summary>
public class XiangGuideTrigger : MonoBehaviour {
	public string xiangRoadName;
	public string xiangLevelName;

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "PlayerNoumenon") {
			Player player = Player.sharedPlayer();
			player.xiangPath = GameObject.Find(xiangRoadName).GetComponentInChildren<Path>();
			player.xiangLevelName = xiangLevelName;
		}
	}
}
