using UnityEngine;

/// <summary>
/// The run's settlement. It stays disabled while the run goes on; when the result page shows it
/// is enabled (BossSwitchLaneAnimation reads that as being on the result page), puts the coins of
/// the run in the wallet, keeps the latest score, coins and distance, and shows the coins gained.
/// </summary>
public class ResultControl : MonoBehaviour {
	public UILabel coinLabel;

	void Awake() {
		NotificationCenter.DefaultCenter.AddObserver(this, JinXNotificationConstant.JINX_RESULT_PAGE_SHOW);
	}

	void JinxResultPageShow() {
		enabled = true;
		Player player = Player.sharedPlayer();
		IUserInfoService userInfo = ServiceFactory.SharedFactory.GetUserInfoService();
		userInfo.AddCoinCount(player.coin);
		userInfo.SetLatestCoinGain(player.coin);
		userInfo.SetLatestScore((int)player.score);
		userInfo.SetLatestDist((int)player.GetTotalDist());
		coinLabel.text = "" + player.coin;
	}
}
