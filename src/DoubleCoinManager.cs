using UnityEngine;

/// <summary>
/// The double-coin timer on the player: GetDuration is the time since the effect started, or -1
/// while it is off. While it lasts (the tool's duration) each coin counts twice and the coins show their double marker.
/// </summary>
public class DoubleCoinManager : MonoBehaviour {
	private float totalTime;
	private float duration = -1f;

	void Start() {
		totalTime = ServiceFactory.SharedFactory.GetToolService().GetToolDuration(TOOL_TYPE.DOULE_COIN);
	}

	public float GetDuration() {
		return duration;
	}

	/// <summary>
	/// A repeat pick-up starts the time again.
	/// </summary>
	public void OnDoubleCoin() {
		GetComponent<ToolParticleActiveManager>().CreateGetToolParticle();
		Player.sharedPlayer().coinMultiplier = 2;
		duration = 0f;
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_DOUBLE_COIN_EFFECT_ON);
	}

	/// <summary>
	/// The time stands while the run is paused, as the magnet's does.
	/// </summary>
	void Update() {
		Player player = Player.sharedPlayer();
		if (duration >= 0f && !player.isPause && !player.GetIsNeedPuaseDodgeStatus() && !player.introPause) {
			duration += Time.deltaTime * player.clockScale;
			if (duration >= totalTime) {
				duration = -1f;
				player.coinMultiplier = 1;
				NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_DOUBLE_COIN_EFFECT_OFF);
			}
		}
	}
}
