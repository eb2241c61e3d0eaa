using System.Collections.Generic;
using LitJson;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// The badges from "BadgeData", by level: name, challenge name, the score multiplier needed to take the challenge,
/// the multiplier the badge adds, and its reward. The badge challenge of a level is that level's badge tasks; passing
/// it gives the next badge's reward and moves on to that badge. The level and the flags are saved in prefs.
/// </summary>
public class BadgeService : IBadgeService
{
	/// <summary>
	/// A new player takes the challenge of level 1 (level 0 is the unlit badge).
	/// </summary>
	private const int START_BADGE_LEVEL = 1;
	private const string BADGE_LEVEL_KEY = "BADGE_LEVEL_KEY";
	private const string LAST_ACTIVE_BADGE_TASK_ID_KEY = "LAST_ACTIVE_BADGE_TASK_ID_KEY";
	private const string COMPLETE_BADGE_TASK_KEY = "COMPLETE_BADGE_TASK_KEY";
	private const string NOTICE_BADGE_CHALLANGE_KEY = "NOTICE_BADGE_CHALLANGE_KEY";

	private JsonData badges;

	public BadgeService() {
		badges = JsonMapper.ToObject(((TextAsset)Resources.Load("BadgeData")).text)["badges"];
	}

	private float Float(int badgeLevel, string key) {
		return float.Parse(badges[badgeLevel][key].ToString(), System.Globalization.CultureInfo.InvariantCulture);
	}

	public int GetBadgeLevel()
	{
		return PlayerPrefs.HasKey(BADGE_LEVEL_KEY) ? PlayerPrefs.GetInt(BADGE_LEVEL_KEY) : START_BADGE_LEVEL;
	}

	public void SetBadgeLevel(int badgeLevel)
	{
		PlayerPrefs.SetInt(BADGE_LEVEL_KEY, badgeLevel, true);
	}

	public float GetBadgeRequiredScoreMultiple(int badgeLevel)
	{
		return Float(badgeLevel, "required");
	}

	public float GetBadgeScoreMultiple(int badgeLevel)
	{
		return Float(badgeLevel, "multiple");
	}

	public string GetRewardDescription(int badgeLevel)
	{
		return (string)badges[badgeLevel]["desc"];
	}

	public string GetBadgeChallangeName(int badgeLevel)
	{
		return (string)badges[badgeLevel]["challenge"];
	}

	public string GetNextBadgeName(int badgeLevel)
	{
		return (string)badges[badgeLevel]["name"];
	}

	public int GetLastActiveBadgeTaskId()
	{
		return PlayerPrefs.HasKey(LAST_ACTIVE_BADGE_TASK_ID_KEY) ? PlayerPrefs.GetInt(LAST_ACTIVE_BADGE_TASK_ID_KEY) : -1;
	}

	public void SetLastActiveBadgeTaskId(int id)
	{
		PlayerPrefs.SetInt(LAST_ACTIVE_BADGE_TASK_ID_KEY, id, true);
	}

	public bool JudgeCompleteBadgeTask()
	{
		return PlayerPrefs.GetBool(COMPLETE_BADGE_TASK_KEY);
	}

	public void SetCompleteBadgeTask(bool boolean)
	{
		PlayerPrefs.SetBool(COMPLETE_BADGE_TASK_KEY, boolean, true);
	}

	/// <summary>
	/// The challenge is open once the player's score multiplier reaches what the badge level needs.
	/// </summary>
	public bool GetCanDoBadgeChallange() {
		return UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier(false) >= GetBadgeRequiredScoreMultiple(GetBadgeLevel());
	}

	public void SetCanDoBadgeChallange(bool boolean)
	{
		throw new System.NotSupportedException();
	}

	public bool GetNoticeBadgeChallange()
	{
		return PlayerPrefs.GetBool(NOTICE_BADGE_CHALLANGE_KEY);
	}

	public void SetNoticeBadgeChallange(bool boolean)
	{
		PlayerPrefs.SetBool(NOTICE_BADGE_CHALLANGE_KEY, boolean, true);
	}

	/// <summary>
	/// The line-up's slots that the badge unlocks: a silver badge (level 2) slot 1, a gold badge (level 3) the others.
	/// </summary>
	public void UpdateBadgeLock()
	{
		for (int slot = 1; slot < 4; slot++) {
			if (GetBadgeLevel() >= (slot == 1 ? 2 : 3)) {
				ServiceFactory.SharedFactory.GetLineUpService().SetSlotStatusToUnLock(slot);
			}
		}
	}

	public void UpdateToNextBadge()
	{
		SetBadgeLevel(GetBadgeLevel() + 1);
		UpdateBadgeLock();
	}

	/// <summary>
	/// Gives the reward of the badge the challenge earns (the next level's), if it has one.
	/// </summary>
	public void GetBadgeChallangeReward() {
		JsonData badge = badges[GetBadgeLevel() + 1];
		if ((string)badge["reward"] != "") {
			ServiceFactory.SharedFactory.GetRewardService().CollectReward((string)badge["reward"], (int)badge["rewardCount"]);
		}
	}

	/// <summary>
	/// The first badge task of the level not yet complete (its place in the list, or its id), -1 when all are.
	/// </summary>
	public int GetCurrentBadgeTaskActiveIndex() {
		IList<Task> tasks = ServiceFactory.SharedFactory.GetTaskService().GetBadgeTasks(GetBadgeLevel());
		for (int i = 0; i < tasks.Count; i++) {
			if (!ServiceFactory.SharedFactory.GetTaskService().GetTaskIsComplete(tasks[i].id)) {
				return i;
			}
		}
		return -1;
	}

	public int GetCurrentBadgeActiveTaskId() {
		int index = GetCurrentBadgeTaskActiveIndex();
		return index < 0 ? -1 : ServiceFactory.SharedFactory.GetTaskService().GetBadgeTasks(GetBadgeLevel())[index].id;
	}
}
