/*
 * Answers the navigation's show and hide notifications for the three market steps, the SDK's pay
 * results, and the Buy clicks of the market rows. Start fills the six diamond rows and six stamina
 * rows once from the data files. Showing a step turns the page on with only that step's panel, and
 * hiding turns the page off. A diamond buy starts an SDK payment and keeps its row in payingRow
 * until the result notification arrives; a stamina buy is settled at once against the diamond
 * count. Both end in ShowPaySuccess, which posts the goods type, amount and row for the payor's
 * success panel.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The market page with its coin, diamond and stamina panels (the market tabs switch between them).
/// The diamond rows are paid for through the SDK; the stamina rows cost diamonds. The rows are
/// filled from the market data files.
/// </summary>
public class MarketPageController : MonoBehaviour
{
	public GameObject coinMain;
	public GameObject diamondMain;
	public GameObject staminaMain;

	/// <summary>
	/// -1 means no SDK payment started here is waiting for a result; otherwise it is the diamond
	/// row being paid for.
	/// </summary>
	private int payingRow = -1;

	void Start ()
	{
		foreach (string step in new string[] { "COIN_MARKET", "DIAMOND_MARKET", "STAMINA_MARKET" }) {
			NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_SHOW + step);
			NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_HIDE + step);
		}
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_SDK_PAY_SUCCESS);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_SDK_PAY_FAIL);
		ArrayList diamonds = MarketDiamondDataProvider.GetMarketDiamondlistDatas ();
		ArrayList staminas = MarketStaminaDataProvider.GetMarketStaminalistDatas ();
		// Child 2 of the diamond and stamina panels holds the six rows: name, price, buy button.
		for (int i = 0; i < 6; i++) {
			// Entries 0 to 5 of both data lists are read, so each list must hold at least six.
			MarketDiamondData diamond = (MarketDiamondData)diamonds [i];
			MarketStaminaData stamina = (MarketStaminaData)staminas [i];
			// Diamond rows show a price with the yuan sign, and stamina rows show a bare diamond
			// count.
			FillRow (diamondMain.transform.GetChild (2).GetChild (i), diamond.name, diamond.icon, "￥" + diamond.price);
			FillRow (staminaMain.transform.GetChild (2).GetChild (i), stamina.name, stamina.icon, "" + stamina.price);
		}
	}

	private void FillRow (Transform row, string name, string icon, string price)
	{
		row.GetComponent<UISprite> ().spriteName = icon;
		row.GetChild (0).GetComponent<UILabel> ().text = name;
		row.GetChild (1).GetComponent<UILabel> ().text = price;
	}

	private void Show (GameObject main)
	{
		// Child 0 is the page object, and exactly one panel is left on.
		transform.GetChild (0).gameObject.SetActive (true);
		coinMain.SetActive (main == coinMain);
		diamondMain.SetActive (main == diamondMain);
		staminaMain.SetActive (main == staminaMain);
	}

	void UiNavigationShowCOIN_MARKET () { Show (coinMain); }
	void UiNavigationShowDIAMOND_MARKET () { Show (diamondMain); }
	void UiNavigationShowSTAMINA_MARKET () { Show (staminaMain); }
	void UiNavigationHideCOIN_MARKET () { transform.GetChild (0).gameObject.SetActive (false); }
	void UiNavigationHideDIAMOND_MARKET () { transform.GetChild (0).gameObject.SetActive (false); }
	void UiNavigationHideSTAMINA_MARKET () { transform.GetChild (0).gameObject.SetActive (false); }

	// A buy button's MyButton sends itself; its row's place tells the goods.
	void BuyDiamond (MyButton button)
	{
		// The Buy button's parent is the row, so its sibling index is the row number and also the
		// index into the diamond data.
		payingRow = button.transform.parent.GetSiblingIndex ();
		FlurryAgent.logEvent (FlurryAgent.BUY_DIAMOND_FLURRY_AGENT, null, false);
		// The result arrives later as a pay notification, and the row is kept until then.
		MsdkService.SharedMsdkService.LaunchPay (((MarketDiamondData)MarketDiamondDataProvider.GetMarketDiamondlistDatas () [payingRow]).value);
	}

	void BuyStamina (MyButton button)
	{
		int row = button.transform.parent.GetSiblingIndex ();
		MarketStaminaData stamina = (MarketStaminaData)MarketStaminaDataProvider.GetMarketStaminalistDatas () [row];
		IUserInfoService userInfoService = ServiceFactory.SharedFactory.GetUserInfoService ();
		// With too few diamonds it posts the diamond shortage and changes nothing.
		if (userInfoService.GetDiamondCount () < stamina.price) {
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_DIAMOND_SHORTAGE);
			return;
		}
		// A row priced 10 with a value of 30 takes 10 diamonds and adds 30 stamina, and then both
		// counts are told to refresh.
		userInfoService.AddLocalDiamondCount (-stamina.price);
		userInfoService.AddStrengthCount (stamina.value, true);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_STAMINA_COUNT);
		ShowPaySuccess ("d012", stamina.value, row);
	}

	void SDKPaySuccess (Notification notif)
	{
		// A result with no row pending here is ignored; on success the panel shows the diamond
		// count the SDK reports.
		if (payingRow >= 0) {
			FlurryAgent.logEvent (FlurryAgent.BUY_DIAMOND_FLURRY_AGENT_SUCCESS, null, false);
			ShowPaySuccess ("d011", (int)notif.data [MsdkService.PAY_DIAMOND_COUNT_KEY], payingRow);
		}
		// Reset on every result, so a second notification for the same payment does nothing.
		payingRow = -1;
	}

	void SDKPayFail ()
	{
		if (payingRow >= 0) {
			FlurryAgent.logEvent (FlurryAgent.BUY_DIAMOND_FLURRY_AGENT_FAIL, null, false);
		}
		payingRow = -1;
	}

	private void ShowPaySuccess (string type, int count, int row)
	{
		Hashtable data = new Hashtable ();
		data.Add (PayorController.BUY_INFOMATION_TYPE_KEY, type);
		data.Add (PayorController.BUY_INFOMATION_COUNT_KEY, count);
		// The index sent is one-based: row 0 goes out as 1.
		data.Add (PayorController.BUY_INFOMATION_INDEX_KEY, row + 1);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SHOW_PAY_SUCCESS_PANEL, data);
	}
}
