using UnityEngine;
using System.Collections;

/// <summary>
/// Looked up on the player in Player.Awake. On "StartFever" (EnterInFeverModeTrigger) the run goes
/// to the fever roads with the fever_road_1 pattern for feverTime seconds, then back to the road
/// and the level it left.
/// </summary>
public class FeverModeManager : MonoBehaviour {
	public float feverTime;

	private string levelBeforeFever;

	void Awake () {
		NotificationCenter.DefaultCenter.AddObserver(this, JinXNotificationConstant.STARTEFEVER);
	}

	private void StartFever () {
		Player player = Player.sharedPlayer();
		levelBeforeFever = player.levelManager.GetCurrentLevel();
		player.levelManager.SwitchToLevel("fever_road_1");
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_RESET_OBSTACLE_MANAGER);
		player.isFever = true;
		player.TransmitToFever();
		StartCoroutine(EndFever());
	}

	private IEnumerator EndFever () {
		yield return new WaitForSeconds(feverTime);
		Player player = Player.sharedPlayer();
		player.isFever = false;
		player.FeverToRoad();
		player.levelManager.SwitchToLevel(levelBeforeFever);
	}
}
