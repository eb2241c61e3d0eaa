using UnityEngine;

/// <summary>
/// The runner's rush. An accelerator on the road (OnAccelerator) makes the road run
/// Player.rushSpeedFactor times faster, with the player's death rush, until the runner has covered
/// the rush's distance (the DIE_RUSH tool's value); then the speed goes back to what it was.
/// </summary>
public class SpeedManager : MonoBehaviour {
	private float rushEndDistance = -1f;
	private float speedBeforeRush;

	public void OnAccelerator() {
		Player player = Player.sharedPlayer();
		if (rushEndDistance < 0f) {
			speedBeforeRush = player.roadFollower.speed;
			player.roadFollower.speed = speedBeforeRush * Player.rushSpeedFactor;
		}
		rushEndDistance = player.GetTotalDist() + ServiceFactory.SharedFactory.GetToolService().GetToolDuration(TOOL_TYPE.DIE_RUSH);
		player.DeathRush();
	}

	void Update() {
		if (rushEndDistance >= 0f && Player.sharedPlayer().GetTotalDist() >= rushEndDistance) {
			rushEndDistance = -1f;
			Player.sharedPlayer().roadFollower.speed = speedBeforeRush;
		}
	}
}
