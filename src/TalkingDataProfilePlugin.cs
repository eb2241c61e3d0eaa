/*
 * Declares two profile enums, Gender and AccountType, and the IBadgeService contract for badge
 * levels, badge challenge flags, the active badge task and challenge rewards.
 */
using UnityEngine;

/// 性别
public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2,
}
/// 账户类型
public enum AccountType
{
    ANONYMOUS = 0,
    REGISTERED = 1,
    SINA_WEIBO = 2,
    QQ = 3,
    QQ_WEIBO = 4,
    ND91 = 5,
    /// <summary>
    /// TYPE1 is pinned at 11, so TYPE2 through TYPE10 take 12 through 20 implicitly, and 6 to 10
    /// belong to no member.
    /// </summary>
    TYPE1 = 11,
    TYPE2,
    TYPE3,
    TYPE4,
    TYPE5,
    TYPE6,
    TYPE7,
    TYPE8,
    TYPE9,
    TYPE10,
}
public interface IBadgeService {
	
	
	//有关徽章等級的接口
	//----------------------------------------
	
	// 获取可打徽章排名
	int GetBadgeLevel();
	/// <summary>
	/// Pairs with GetBadgeLevel; the per-level getters below take the same badgeLevel int.
	/// </summary>
	void SetBadgeLevel(int badgeLevel);
	
	// 获取徽章等级需要的分数加成值
	float GetBadgeRequiredScoreMultiple(int badgeLevel);
	// 获取分数奖励值
	float GetBadgeScoreMultiple(int badgeLevel);
	// 获取奖励描述
	string GetRewardDescription(int badgeLevel);
	// 徽章对应的挑战名
	string GetBadgeChallangeName(int badgeLevel);
	// 下一个徽章的名称
	string GetNextBadgeName(int badgeLevel);
	// 获取徽章任务上次激活的任务Id
	int GetLastActiveBadgeTaskId();
	 // 设置徽章任务上一次激活的任务Id
	void SetLastActiveBadgeTaskId(int id);
	
    // 判断是否通过了当前的徽章挑战
	bool JudgeCompleteBadgeTask();
	
	// 设置已通过徽章挑战
    void SetCompleteBadgeTask(bool boolean);
	
	// 获取是否可打徽章挑战
    bool GetCanDoBadgeChallange();
	void SetCanDoBadgeChallange(bool boolean);
	
	bool GetNoticeBadgeChallange();
	void SetNoticeBadgeChallange(bool boolean);
	
	// 刷新徽章锁
	void UpdateBadgeLock();
	
	// 去下一个徽章
	void UpdateToNextBadge();
	
	//  获取徽章挑战奖励
	void GetBadgeChallangeReward();
		
	int GetCurrentBadgeTaskActiveIndex();
	
	int GetCurrentBadgeActiveTaskId();
}
