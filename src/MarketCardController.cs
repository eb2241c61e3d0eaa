using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The card shop (the "4-CardMarket" object; its page is child 0, shown and hidden by its
/// notifications). Its buy buttons, and the result page's "buy again" buttons, are named by their
/// button index: 0 one card for coins, 1 five for coins, 2 one for diamonds, 3 five for diamonds, at
/// prices[index]. A single draw takes a free draw of its currency while there is one. The cards bought
/// go to the result page (BuyCardPageController) under the keys below, CARD_ID + i being the i-th
/// card's character id. Once a day the shop gives its daily welfare when it opens: a free coin draw (t011), then,
/// when that panel closes, a free diamond draw (t012), each shown on the daily welfare panel.
/// </summary>
public class MarketCardController : MonoBehaviour
{
	public static string CARD_ID = "CARD_ID";
	public static string IS_FROM_RECRUIT = "IS_FROM_RECRUIT";
	public static string LEFT_FREE_COUNT = "LEFT_FREE_COUNT";
	public static string IS_PLAYER = "IS_PLAYER";
	public static string BUTTON_INDEX = "BUTTON_INDEX";
	public static string COST_VALUE = "COST_VALUE";
	public static string IS_COIN = "IS_COIN";

	public int[] prices;

	private static string[] DAILY_WELFARES = { "t011", "t012" };

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_MARKET_CARD_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_MARKET_CARD_HIDE);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_MARKET_CARD_DAILY_WELFARE);
		foreach (string welfare in DAILY_WELFARES) {
			ServiceFactory.SharedFactory.GetTimeService ().RegisterDailyAmount (DailyWelfareController.DAILY_WELFARE_TYPE + welfare, 1);
		}
	}

	void MarketCardShow ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
		FlurryAgent.logEvent (FlurryAgent.CARD_FLURRY_AGENT_OPEN_CARD_MARKET_PAGE, null, false);
		CheckCardDailyWelFare ();
	}

	void CheckCardDailyWelFare ()
	{
		ITimeService timeService = ServiceFactory.SharedFactory.GetTimeService ();
		foreach (string welfare in DAILY_WELFARES) {
			if (timeService.GetDailyAmount (DailyWelfareController.DAILY_WELFARE_TYPE + welfare) > 0) {
				timeService.UseDailyAmountCount (DailyWelfareController.DAILY_WELFARE_TYPE + welfare);
				ServiceFactory.SharedFactory.GetRewardService ().CollectReward (welfare, 1);
				Hashtable data = new Hashtable ();
				data.Add (DailyWelfareController.DAILY_WELFARE_TYPE, welfare);
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SHOW_DAILY_WELFARE_PANEL, data);
				return;
			}
		}
	}

	void MarketCardHide ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}

	void BuyCard (MyButton button)
	{
		int buttonIndex = int.Parse (button.name);
		bool isCoin = buttonIndex < 2;
		int count = buttonIndex % 2 == 0 ? 1 : 5;
		IUserInfoService userInfo = ServiceFactory.SharedFactory.GetUserInfoService ();
		int freeCount = isCoin ? userInfo.GetFreeCoinCardCount () : userInfo.GetFreeDiamondCardCount ();
		if (count == 1 && freeCount > 0) {
			freeCount--;
			if (isCoin) {
				userInfo.AddFreeCoinCardCount (-1, true);
			} else {
				userInfo.AddFreeDiamondCardCount (-1, true);
			}
		} else {
			bool enough = (isCoin ? userInfo.GetCoinCount () : userInfo.GetDiamondCount ()) >= prices [buttonIndex];
			if (enough && isCoin) {
				userInfo.AddCoinCount (-prices [buttonIndex]);
			} else if (enough) {
				userInfo.AddLocalDiamondCount (-prices [buttonIndex]);
			}
			NotificationCenter.DefaultCenter.PostNotification (this, isCoin ? NotificationConstant.UI_REFRESH_COIN_COUNT : NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
			if (!enough) {
				NotificationCenter.DefaultCenter.PostNotification (this, isCoin ? NotificationConstant.UI_COIN_SHORTAGE : NotificationConstant.UI_DIAMOND_SHORTAGE);
				return;
			}
		}
		IList<Card> cards = ServiceFactory.SharedFactory.GetCardService ().BuyCardSet (!isCoin, count);
		Hashtable data = new Hashtable ();
		data.Add (IS_COIN, isCoin);
		data.Add (COST_VALUE, prices [buttonIndex]);
		data.Add (BUTTON_INDEX, buttonIndex);
		data.Add (IS_PLAYER, true);
		data.Add (IS_FROM_RECRUIT, true);
		data.Add (LEFT_FREE_COUNT, freeCount);
		for (int i = 0; i < cards.Count; i++) {
			data.Add (CARD_ID + i, cards [i].characterId);
		}
		MarketPetController.PET_TYPE = false;
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_BUY_CARD_PANEL_SHOW, data);
	}
}
