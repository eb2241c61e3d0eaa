using UnityEngine;

/// <summary>
/// The run's settlement. It stays disabled while the run goes on; when the result page shows it
/// is enabled (BossSwitchLaneAnimation reads that as being on the result page), puts the coins of
/// the run in the wallet, keeps the latest score, coins, distance and score multiplier, keeps the best score (a new best
/// saved), hands the run's last figures to the tasks (InGameStats.Resolve), shows the coins gained and the best score,
/// and sends an event run's score to the event server.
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
		if (GameStarter.SharedGameStarter.isWeekEvent) {
			UpdateEventScore(player);
		}
	}

	// An event run's score goes to the event server (saved, and marked sent once the server answers); the rank it
	// answers is kept for the event's detail page.
	void UpdateEventScore(Player player) {
		IEventLocalService eventLocalService = ServiceFactory.SharedFactory.GetEventLocalService();
		UpdateScoreParamJson param = new UpdateScoreParamJson();
		param.openId = ServiceFactory.SharedFactory.GetUserService().GetUserOpenID();
		param.eventId = eventLocalService.ReadLastUnderwayEventId();
		param.score = (int)player.score;
		param.scoreMultiple = UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier(false);
		int[] lineUp = ServiceFactory.SharedFactory.GetLineUpService().GetLineUp();
		param.member1 = lineUp[0];
		param.member2 = lineUp[1];
		param.member3 = lineUp[2];
		param.member4 = lineUp[3];
		Pet pet = ServiceFactory.SharedFactory.GetPetDataService().GetUsedPet();
		if (pet != null) {
			param.petId = pet.id;
			param.petLevel = pet.level;
		}
		Tail tail = ServiceFactory.SharedFactory.GetTailService().GetUsedTail();
		if (tail != null) {
			param.tailId = tail.id;
			param.tailLevel = tail.level;
		}
		param.badgeId = ServiceFactory.SharedFactory.GetBadgeService().GetBadgeLevel();
		eventLocalService.SaveUpdateScoreParm(param);
		eventLocalService.SetLastUpdateScoreParmSuccess(false);
		new EventServiceAsync().updateScore(eventLocalService.ReadUPdateScoreParm(), UpdateScore);
	}

	void UpdateScore(UpdateScoreResult result) {
		if (result == null) {
			return;
		}
		IEventLocalService eventLocalService = ServiceFactory.SharedFactory.GetEventLocalService();
		eventLocalService.SetUserRankInEvent(result.eventId, result.userRank);
		eventLocalService.UpdateEventRankDataSuccess(result.eventId);
		eventLocalService.SetLastUpdateScoreParmSuccess(true);
	}
}
