using UnityEngine;

/// <summary>
/// The run's settlement. It stays disabled while the run goes on; when the result page shows it
/// is enabled (BossSwitchLaneAnimation reads that as being on the result page), puts the coins of
/// the run in the wallet, keeps the latest score, coins, distance and score multiplier, keeps the best score (a new best
/// saved), hands the run's last figures to the tasks (InGameStats.Resolve), and shows the coins gained and the best score.
/// </summary>
public class ResultControl : MonoBehaviour {
	public UILabel coinLabel;
	public UILabel bestScoreLabel;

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
		userInfo.SetLatestInGameScoreMultiplier(player.currentScoreMultiplier);
		player.ingamedatamanager.addScore((int)player.score);
		userInfo.SetMaxScore(player.ingamedatamanager.getMaxScore(), 0);
		player.GetComponent<InGameStats>().Resolve();
		coinLabel.text = "" + player.coin;
		bestScoreLabel.text = "" + player.ingamedatamanager.getMaxScore();
	}
}
