using UnityEngine;

/// <summary>
/// Hands out rewards by code: "t" and a number is a tool or a currency, "c" a character card,
/// "b" a tail and "p" a pet, each followed by its id (three digits).
/// </summary>
public class RewardService : IRewardService
{
	/// <summary>
	/// The "t" codes by number: t000 to t003 are the tools, the rest currencies and free draws.
	/// </summary>
	private static string[] rewardNames = { "神秘盒子", "开局冲刺", "", "生命接力", "", "", "", "", "金币", "钻石", "水滴",
		"初级角色球", "高级角色球", "低级宠物蛋", "高级宠物蛋", "", "", "赛事币" };

	private static TOOL_TYPE[] rewardTools = { TOOL_TYPE.MYSTERIOUS_BOX, TOOL_TYPE.DIE_RUSH, TOOL_TYPE.SCORE_MULTIPLIER_UP, TOOL_TYPE.LIFE_RELAY };

	/// <summary>
	/// Returns the id of what was given: the tool or currency number for a "t" code, the last new card's id for a
	/// "c" code, else the id after the letter.
	/// </summary>
	public int CollectReward (string rewardType, int rewardCount)
	{
		int id = int.Parse (rewardType.Substring (1));
		IUserInfoService userInfoService = ServiceFactory.SharedFactory.GetUserInfoService ();
		// A character card is a new card of that character, at level 1 and star 1 as a bought one.
		if (rewardType.Substring (0, 1) == "c") {
			int cardId = -1;
			for (int i = 0; i < rewardCount; i++) {
				cardId = ServiceFactory.SharedFactory.GetCardService ().CreateTargetCard (id, 1, 1);
			}
			return cardId;
		}
		// A tail or a pet given is owned, or raised a level if it already is.
		if (rewardType.Substring (0, 1) == "b") {
			ServiceFactory.SharedFactory.GetTailService ().GiveTail (id);
			return id;
		}
		if (rewardType.Substring (0, 1) == "p") {
			ServiceFactory.SharedFactory.GetPetDataService ().BuyTargetPet (id);
			return id;
		}
		switch (rewardType.Substring (0, 1) == "t" ? id : -1) {
		case 0: case 1: case 2: case 3:
			userInfoService.AddToolCount ((int)rewardTools [id], rewardCount);
			NotificationCenter.DefaultCenter.PostNotification (null, NotificationConstant.UI_REFRESH_TOOL_COUNT);
			break;
		case 8:
			userInfoService.AddCoinCount (rewardCount);
			NotificationCenter.DefaultCenter.PostNotification (null, NotificationConstant.UI_REFRESH_COIN_COUNT);
			break;
		case 9:
			userInfoService.AddLocalDiamondCount (rewardCount);
			NotificationCenter.DefaultCenter.PostNotification (null, NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
			break;
		case 10:
			userInfoService.AddStrengthCount (rewardCount, true);
			NotificationCenter.DefaultCenter.PostNotification (null, NotificationConstant.UI_REFRESH_STAMINA_COUNT);
			break;
		case 11: userInfoService.AddFreeCoinCardCount (rewardCount, true); break;
		case 12: userInfoService.AddFreeDiamondCardCount (rewardCount, true); break;
		case 13: userInfoService.AddFreeCoinPetCount (rewardCount, true); break;
		case 14: userInfoService.AddFreeDiamondPetCount (rewardCount, true); break;
		case 17: userInfoService.AddEventCoinCount (rewardCount); break;
		default: throw new System.NotSupportedException ("reward " + rewardType);
		}
		return id;
	}

	/// <summary>
	/// The name and the sprite of a "t" reward; with isCard the sprite is the reward card's icon.
	/// </summary>
	public static string[] GetRewardSprite (string rewardType, bool isCard)
	{
		return new string[] { rewardNames [int.Parse (rewardType.Substring (1))], rewardType + (isCard ? "_card" : "") };
	}

	/// <summary>
	/// A card, tail or pet to show as a reward: a copy of its book prefab.
	/// </summary>
	public static GameObject GetRewardGameObject (string rewardType)
	{
		string kind = rewardType.Substring (0, 1);
		string path = kind == "c" ? "UI/Player/PlayerCardBook" : kind == "b" ? "UI/Tail/TailContainer" : "UI/Pet/PetCardBook";
		GameObject rewardGameObject = Object.Instantiate (Resources.Load (path)) as GameObject;
		rewardGameObject.name = rewardType;
		return rewardGameObject;
	}
}
