using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 卡片的服务器接口
/// </summary>  
public interface ICardService
{
	// 卖出指定的卡列表
	///<param name="removeCardsList" type="List">
	/// 移除卡牌ID所对应的Card
	/// </param>
	void RemoveCards(IList<Card>removeCardsList);
	
	//销毁指定卡牌
	///<param name="cardID" type="int">
	/// 移除卡牌ID所对应的Card
	/// </param>
	void RemoveSingleCard(int cardID);
	
	//  根据ID获取卡
	Card GetCard(int cardId);
	
	// 获取所拥有的卡列表
	IList<Card> GetAllCards();
	
	// 购买卡（指定抽卡的质量和数量）
	///<param name="highQuality" type="bool">
	/// 指定卡牌的品质,如果未true则是高品质,反之为低品质
	/// </param>
	IList<Card> BuyCardSet(bool highQuality, int cardCount);
	
	// 过关接口
	bool GoToNextStage(int cardId, int feedCardId);
	
	//  是否可升段
	bool CanGoToNextStage(int cardId);
	
	bool IsMaxLevelForCurrenStar(int cardId);
	
	// 强化卡
	///<param name="feedCards" type="IList">
	/// 喂养卡牌所对应的列表
	/// </param>
	///<param name="cardId" type="int">
	/// 被强化卡牌的ID
	/// </param>
	void FeedCards(IList<Card> feedCards, int cardId);
	
	//测试接口,为了测试设置指定卡牌的经验
	///<param name="cardId" type="int">
	/// 卡牌ID
	/// </param>
	///<param name="exp" type="int">
	/// 经验值
	/// </param>
	void SetCardExp(int cardId, int exp);
	
	//  是否可升级
	///<param name="cardID" type="int">
	/// 判断指定卡牌是否可以升级,true为可以升级
	/// </param>
	bool CanGoToNextLevel(int cardId);
	
	// 设置默认卡（除英雄卡外）
	void SetDefaultCard(int cardId);
	
	//  得到默认卡
	Card GetDefaultCard();
	
	// true为可升段，false代表不可升段
	bool CanUsedForStageUp(int cardId, int feedCardId);
		
	/// <summary>
	/// Takes a character id, not a card id like IsHaveTheCard and the other card lookups.
	/// </summary>
	bool GetCardIsPossess(int characterId);
	
	// 获取下一个卡片ID
	int GetNextCardID();
	
	// 根据指定的卡牌id、等级、段数，创建卡牌
	int CreateTargetCard(int charactorID, int level, int star);
	
	// 做任务的临界值，最后一次任务的云端数据储存完毕后调用此接口，代表所有任务完成
	void CleanAlready();
	void RefreshCards();
	
	// 通过进化路线推导其可进化卡牌集合
	IList<int> GetEvolutionCardIds(Card card, bool isInLineup);
		
	// 得到喂养卡片的加成
	int GetFeedCardsExpSum(IList<Card> feedCards);
	/// <summary>
	/// Takes the same feed list as FeedCards but only returns a level, so it can preview before
	/// feeding.
	/// </summary>
	int GetUpgradeLevelPreview(int cardId, IList<Card> feedCards);
	
	
	// 根据角色id所有的卡片中等级最高的
	int GetLargestCharacterLevel(int characterId);
	// 得到拥有卡片中星级最高的卡片的星级
	int GetLargestCardStar();
	// 根据卡片id得到对应的技能数组
	string[] GetCharacterSkillsWithCardId(int cardrId);
	// 根据卡片id得到对应的角色id
	string[] GetCharacterCharcterIdWithCardId(int characterId);
	//任务系统从新开启游戏后  重置卡片ID
	void ResetCardID();
	
	// 金币1抽和绒毛1抽的角色id
	IList<int> GetBuyCardCharacterIdSet(bool highQuality, int cardCount);
	
	//监测是否拥有此卡 true 拥有  false 没有
	bool IsHaveTheCard(int cardId);
}
public interface IChallangeBallService {
	// 获取挑战球集合
	IList<ChallangeBall> GetChallangeBalls(int id, bool isNewTask);
}
public interface IDailyTaskService {
	// 获取日常任务列表
	IList<DailyTask> getDailyTask();
}
/// <summary>
/// Returns List rather than IList, unlike the other services, so List-only members are available.
/// </summary>
public interface IEventMarketService {
	// 获取交换物品集合
	List<EventMarketGood> GetExchangeItems();
}
public interface IEventService {
	//载入事件列表
	void LoadAllEventInfo();
	
	// 获取所有事件
	IList<EventInfo> GetAllEventInfo();
	
	// 获取排名
	NearByRank GetRank(string openId, int eventId);
}
public interface IGameDataService {
	/// <summary>
	/// This lookup takes a current star while the next two take a top star; keep the two kinds
	/// apart.
	/// </summary>
	int GetTopLevelForStar(int currentStar);
	int GetStartLevelForStar(int topStar);
	int GetStartStarForStar(int topStar);
	int GetExpOfFeedCard(int topStar, int cardLevel);
	/// <summary>
	/// Unlike the other card tables this also takes characterId, so the multiplier can differ per
	/// character.
	/// </summary>
	float GetCardScoreMultiplier(int topstar, int level,int characterId);
	int GetExpForNextCardLevel(int topStar, int cardLevel);
	int GetCostOfFeedCard(int topStar, int cardLevel);
	/// <summary>
	/// Takes the card's star, where the other card lookups take topStar.
	/// </summary>
	float GetCardSkillValue(int cardLevel, int star, int characterId,int skillId);
	float GetCardSkillTopValueMax(int skillId);
	/// <summary>
	/// Single and five-pull draws have separate probability tables per currency; pick the array by
	/// pull count.
	/// </summary>
	float[] GetBuyCardCoinProbability();	//坡豆购买抽卡概率数据
	float[] GetBuyCardFiveCoinProbability();	//坡豆五连抽购买抽卡概率数据
	
	float[] GetBuyCardDiamondProbability();	//钻石购买抽卡概率数据
	float[] GetBuyCardFiveDiamondProbability();	//钻石五连抽购买抽卡概率数据
	
	float GetTailSkillValue(int tailId, int tailLevel, int skillId);
	float GetTailSkillTopValue(int tailId, int skillId);
	float GetTailSkillTopValueMax(int skillId);
	float GetTailScoreMultiplyValue(int topLevel, int tailLevel);
	int GetCostForNextTailLevel(int topLevel, int tailLevel);
	/// <summary>
	/// Cost amount and cost type come from two calls with the same arguments; pass the same pair to
	/// both.
	/// </summary>
	string GetCostTypeForNextTailLevel(int topLevel, int tailLevel);
	float GetPetScoreMultiplier(int quality, int level);
	int GetPetTopLevelForQuality(int currentQuality);
	int GetCostOfUpgradePet(int quality, int level);
	/// <summary>
	/// As with tails, amount and type are split; call both with the same quality and level.
	/// </summary>
	string GetCostTypeOfUpgradePet(int quality, int level);
	float[] GetBuyPetCoinProbability();	//宠物坡豆购买抽卡概率数据
	float[] GetBuyPetDiamondProbability();	//宠物钻石购买抽卡概率数据
	
	//  获取技能数量
	///<returns type="int">
	/// 返回技能数量
	/// </returns>
	int GetSkillCount();
	
	//  获取技能的名称
	///<returns type="string">
	/// 返回技能Name
	/// </returns>
	string GetSkillName(int skillId);
	IList<string> GetTipsData();
}
/// <summary>
/// Modes are plain ints, such as the GameMode constants NORMAL and CHALLANGE.
/// </summary>
public interface IGameModeService {
	///<returns type="int">
	///获取当前游戏模式
	/// </returns>
	int GetCurrentGameMode();
	
	/// 设置当前游戏模式
	void SetCurrentGameMode(int currentMode);
	
	///<returns type="int">
	///获取上一次游戏的模式
	/// </returns>
	int GetLastGameMode();
	
	///设置上次储存的游戏模式。
	///<param name="inGameMode" type="int">
	///引用自游戏模式控制器INGAME，NOTSAVE等
	/// </param>
	void SetLastGameMode(int inGameMode);
	
	///<returns type="Boolean">
	///是否上次游戏模式是断线
	/// </returns>
	bool GetIsLastGameModeNotSave();
	
	///<param name="setvalue" type="bool">
	///设置是否已经查了断线，去过商店
	/// </param>
	void SetIstOpushMap(bool setvalue);
}
public interface IGamePatternStringServer {
	
	// 读取所有模式数据
	void ReadGamePatternDatas();
	
	//获取坐标格所有物体名
	string GetObjectedNameWithIndex(int indexId);
	
	//地图数据
	void ReadLevelMapDetailData();
	//获取单个地图数据
	LevelMapDataForBytes GetLevelMapDetailData();
	//是否初始化过所有数据
	bool GetallStringDataIsinit();
	//是否初始化过地图数据
	bool GetlevelMapDataIsInit();
	//读取分块数据
	void ReadPatternObjectData(string levelMapName);
	//获取模式下所有谐吧列表
	List<int> GetPatternChilds(string levelPatternName);
	
	//获取谐吧相应数据
    LevelData GetpatternNodeDatalevelMager(string levelname);
	
	//查看 特殊活动地图 中 是否包含了本关卡
	bool CheackEventLevelIsContainsInLevelMap(string eventMapData);
}
public interface ILineUpService {
	// 获取上阵列表，当未解锁的为-2时，为空用-1表示
	int[] GetLineUp();
	
	// 获取连续的卡牌，连续后即是当前可用的卡牌
	int[] GetContinuousLineUp();
	
	// 添加卡片
	void AddToLineup(int cardId);
	
	// 移除卡片
	void RemoveFromLineup(int cardId);
	
	//  是否在当前阵容中
	bool isInLineup(int cardId);
	
	// 根据卡牌获取在阵容中的索引
	int GetCardLineupIndex(int cardId);
	
	/// <summary>
	/// Writes a card into a given slot, unlike AddToLineup which takes only the card id.
	/// </summary>
	void ChangeToLineup(int slotId, int cardId);
	
	//  获取队伍编号
	int GetTeamNumber();
	
	//  获取队伍分数加成
	float GetTeamScoreMultiplier(bool isDetailPage = false);
	
	//  根据索引获取解锁状态
	///<param name="slotIdx" type="int">
	///卡牌的索引
	/// </param>
	///<returns type="bool">
	/// 返回指定的卡牌是否解锁,true为解锁,反之false:则代表没解锁
	/// </returns>
	bool GetSlotStatusIsUnLock(int slotIdx);
	
	// 解锁卡槽
	void SetSlotStatusToUnLock(int slotIdx);
	
	void SetSlotStatusToLock(int slotIdx);
	
	/// <summary>
	/// The fourth slot defaults to -1, the empty-slot marker GetLineUp uses, so three-card calls
	/// pass it as empty.
	/// </summary>
	void SetTeamLineup(int one, int tow, int three, int four = -1);
}
public interface IMailService {
	//  得到好友邮件
	///<returns type="List">
	/// 返回好友邮件列表
	/// </returns>
	IList<FriendMail> GetFriendMails();
	
	//  得到系统邮件
	///<returns type="List">
	/// 返回系统邮件列表
	/// </returns>
	IList<SystemMail> GetSystemMails();
	
	//  移除指定好友邮件
	void RemoveFriendMail(FriendMail friendMail);
	
	// 移除所有好友邮件
	void RemoveAllFriendMail();
	
	//  获取指定系统邮件
	SystemMail GetSystemMail(int id);
	
	//  获取指定好友邮件
	FriendMail GetFriendMail(int id);
	
	// 领取所有系统邮件
	void ReceiveAllSystemMail();
	
	// 领取指定系统邮件
	void ReceiveSystemMail(SystemMail systemMail);
	
	//  设置是主界面没公告邮件为已阅读
	void SetNotificationMailIsRead(int id);
	
	/// 返回指定的Notification邮件是否已阅读
	bool GetNotificationMailIsRead(int id);
	
	//  系统邮件未读数量
	int GetSystemMailNotReadCount();
	
	/// 返回指定的System邮件是否已阅读
	bool GetSystemMailIsRead(int id);
	
	// 设置指定System邮件为已阅读
	void SetSystemMailIsRead(int id);
	
	// 主界面公告是否弹出完毕
	int GetHomeControlerSystemNotificationIsPushComplete();
	
	// 调试用，添加礼物物品到邮箱
	///<param name="name" type="string">
	/// 邮件标题
	/// </param>
	///<param name="giftType" type="string">
	/// 物品类型
	/// </param>
	///<param name="giftCount" type="int">
	/// 物品数量
	/// </param>
	void AddMailGift(string name,string giftType,int giftCount);
		

}
public interface IMyButtonStrategyService {
	
	bool GuideCheckIsTrue(GameObject button );
	
	bool GuideSpecialCheckisFail(GameObject button );
	
	void PostGotoNextGuidStep();
	
	// 展示点击效果
	void ShowClicleEffect(Vector3 postion);

}
///<remarks>
///是新手要有的功能的入口
///</remarks>
public interface INewbieGuideUIManager {
	
	/// <summary>
	/// Single entry point for the newbie guide; the name allows a call that shows nothing.
	/// </summary>
	void TryShowGuide();
}
