// The home scene "UI_0320_Final": the UI root and the pages its scripts look up (by name, child index or inspector field).
using System;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>
		/// Builds the whole home UI under one root, parent before child, so every child index and
		/// sibling index the page scripts read comes from the order of the calls here; inserting a
		/// call before a page's children shifts those indices.
		/// </summary>
		static void Home()
		{
			// The guide's gate wakes first: every MyButton asks it in Awake.
			Make("MyButtonStrategyService", null, typeof(MyButtonStrategyService));
			// The root has no parent; every object below, including the pages the later builders
			// add, hangs under it.
			GameObject root = Make("UI Root", null);
			Make("Camera", root.transform, typeof(Camera), typeof(UICamera));
			Make("NavigationController", root.transform, typeof(NavigationController));
			// The general controller (statics, cheat taps, the event list poll) and the queue the poll's answer runs on.
			Make("GeneralControler", root.transform, typeof(GeneralControler));
			Make("DoOnMainThread", root.transform, typeof(DoOnMainThread));
			// The sounds with their (placeholder) clips, as the scene saves them: the music loops and plays on awake, the others wait.
			GameObject sounds = MakeInactive("UIAudioController", root.transform);
			// Added while the object is still inactive, so the controller's Awake waits until the
			// object is turned on after the loop.
			UIAudioController audio = sounds.AddComponent<UIAudioController>();
			foreach (string field in new[] { "backgroundMusic", "PushMapGetRewardAudio", "SignInSuccessAudio", "buySuccessAudio", "petAndTailUpgradeAudio",
				"toolUpgradeAudio", "prizePanelAudio", "buyCardOrPetOnceAudio", "buyCardFiveTimesAudio" })
			{
				// One AudioSource per name, all on this one object, each with its clip loaded from
				// Resources under "sounds/" plus the field name.
				AudioSource source = sounds.AddComponent<AudioSource>();
				source.clip = Resources.Load<AudioClip>("sounds/" + field);
				// The chained assignment sets loop from the name test, then playOnAwake from loop:
				// "backgroundMusic" gets both true, the other eight get both false.
				source.playOnAwake = source.loop = field == "backgroundMusic";
				// Reflection finds the public field with the same name; a name with no such field
				// makes GetField return null and SetValue throw, so this list and the controller's
				// fields must match.
				typeof(UIAudioController).GetField(field).SetValue(audio, source);
			}
			// Turning the object on now wakes the controller with all nine sources already set,
			// and starts the looping music.
			sounds.SetActive(true);
			MakeInactive("Cover", Make("UIPreLoader", root.transform, typeof(UIPreloader)).transform);

			// The payor stays off until its shortage popups and its controller are in place
			// further down.
			GameObject payor = MakeInactive("Payor", root.transform);
			// The wallet stays on screen over every page.
			GameObject wallet = Make("TopBar", root.transform);
			Make("Coin", wallet.transform, typeof(UILabel), typeof(UITotalCoin));
			Make("Diamond", wallet.transform, typeof(UILabel), typeof(UITotalDiamond));
			// The tool count label sits four levels below the top bar, under Tools, t001 and Icon.
			Make("Count", Make("Icon", Make("t001", Make("Tools", wallet.transform).transform).transform).transform, typeof(UILabel), typeof(UITotalTool));
			// HomePage carries the controller and Home is its child; Home is the object handed to
			// the later page builders.
			GameObject home = Make("Home", Make("HomePage", root.transform, typeof(HomeControler)).transform);
			GameObject coinButton = Button("CoinMarketButton", home.transform, payor, "OpenCoinMarket");
			MyButton pictures = coinButton.GetComponent<MyButton>();
			// The pressed picture starts hidden and the unpressed one shown; Button turned picture
			// change on, and this button turns it off again.
			pictures.pressed = MakeInactive("Pressed", coinButton.transform);
			pictures.unPressed = Make("UnPressed", coinButton.transform);
			pictures.isHavePictureChange = false;
			Button("DiamondMarketButton", home.transform, payor, "OpenDiamondMarket");
			Button("StaminaMarketButton", home.transform, payor, "OpenStaminaMarket");
			// With no target, the click goes to the SettingShow on the button's own object.
			Button("SettingButton", home.transform, null, "ClickThis", typeof(SettingShow));

			// The player page over home: the role list pages sideways, the return button goes back home.
			GameObject playerPage = MakeInactive("PlayerPage", Make("HomeAndPlayerPage", root.transform, typeof(HomeAndPlayerPage)).transform);
			GameObject rolePanel = Make("RolePanel", playerPage.transform, typeof(UIStageItemMove));
			for (int i = 0; i < 3; i++) Make("Role" + i, rolePanel.transform);
			GameObject playerSelect = Make("PlayerSelect", playerPage.transform);
			// Both side buttons and the return button hold the same role panel, so they page
			// through the same three roles.
			Make("NextButton", playerPage.transform, typeof(SideSlipNextButton)).GetComponent<SideSlipNextButton>().rolePanel = rolePanel;
			Make("PrevButton", playerPage.transform, typeof(SideSlipPrevButton)).GetComponent<SideSlipPrevButton>().rolePanel = rolePanel;
			ReturnHome returnHome = Make("ReturnButton", playerPage.transform, typeof(ReturnHome)).GetComponent<ReturnHome>();
			returnHome.uiPlayerSelectControl = playerSelect;
			returnHome.rolePanel = rolePanel;

			// The market: the tabs switch panels, the page controller opens it with the navigation.
			GameObject market = MakeInactive("MarketPage", root.transform);
			// Page is the market's child 0, the object the page controller's show and hide turn on
			// and off; it stays off until a market step is shown.
			GameObject page = MakeInactive("Page", market.transform);
			GameObject coinMain = Make("CoinMain", page.transform), diamondMain = Make("DiamondMain", page.transform), staminaMain = Make("StaminaMain", page.transform);
			// Each panel gets tabs to the other two before its rows, so on the diamond and stamina
			// panels Rows becomes child 2, the index the page controller reads; the coin panel
			// gets no rows.
			Make("DiamondTab", coinMain.transform, typeof(MarketDiamondTab)).GetComponent<MarketDiamondTab>().DiamondMain = diamondMain;
			Make("StaminaTab", coinMain.transform, typeof(MarketStamina)).GetComponent<MarketStamina>().StaminaMain = staminaMain;
			Make("CoinTab", diamondMain.transform, typeof(MarketCoinTab)).GetComponent<MarketCoinTab>().CoinMain = coinMain;
			Make("StaminaTab", diamondMain.transform, typeof(MarketStamina)).GetComponent<MarketStamina>().StaminaMain = staminaMain;
			Make("CoinTab", staminaMain.transform, typeof(MarketCoinTab)).GetComponent<MarketCoinTab>().CoinMain = coinMain;
			Make("DiamondTab", staminaMain.transform, typeof(MarketDiamondTab)).GetComponent<MarketDiamondTab>().DiamondMain = diamondMain;
			foreach ((GameObject main, string buy) in new[] { (diamondMain, "BuyDiamond"), (staminaMain, "BuyStamina") })
			{
				GameObject rows = Make("Rows", main.transform);
				for (int i = 0; i < 6; i++)
				{
					// The row's sprite shows the icon, and its children are Name, Price and Buy in
					// that order, which FillRow relies on; the row's place among Rows is the goods
					// index, so the Buy under Row3 of the diamond panel buys diamond entry 3.
					GameObject row = Make("Row" + i, rows.transform, typeof(UISprite));
					Make("Name", row.transform, typeof(UILabel));
					Make("Price", row.transform, typeof(UILabel));
					// Buy buttons send BuyDiamond or BuyStamina to the market object, where the
					// page controller sits.
					Button("Buy", row.transform, market, buy);
				}
			}
			Button("CloseButton", page.transform, null, "PanelClose", typeof(PageClose));
			MarketPageController marketPage = market.AddComponent<MarketPageController>();
			marketPage.coinMain = coinMain; marketPage.diamondMain = diamondMain; marketPage.staminaMain = staminaMain;
			// Activating the market lets the controller's Start run with coinMain, diamondMain and
			// staminaMain already set.
			market.SetActive(true);

			// The shortage popups (children 0 to 2; the purchase-success panel is added after them).
			foreach ((string name, string open) in new[] { ("CoinShortage", "OpenCoinMarket"), ("DiamondShortage", "OpenDiamondMarket"), ("StaminaShortage", "OpenStaminaMarket") })
				Button("GoToMarket", MakeInactive(name, payor.transform).transform, payor, open);
			// Added before activation, so PayorController wakes with the three popups already
			// present.
			payor.AddComponent<PayorController>();
			payor.SetActive(true);

			// The common popups, by child index: 0 message, 1 toast, 2 notice, 3 account choice, 4 announcement, 5 confirm.
			GameObject pop = MakeInactive("ConmonPop", root.transform);
			GameObject message = MakeInactive("GeneralPop", pop.transform);
			Make("Message", message.transform, typeof(UILabel));
			// Popup buttons send to the pop object, where ConmonPop is added only after all six
			// children exist.
			Button("CloseButton", message.transform, pop, "GeneralPopClose");
			GameObject toast = Make("Content", MakeInactive("SimplePanel", pop.transform).transform);
			Make("Text", toast.transform, typeof(UILabel));
			Make("Background", toast.transform, typeof(UISprite));
			GameObject notice = MakeInactive("Notice", pop.transform);
			Button("CloseButton", notice.transform, pop, "GeneralNoticeHide");
			GameObject noticeBody = Make("Body", notice.transform);
			Make("Title", noticeBody.transform, typeof(UILabel));
			Make("Text", noticeBody.transform, typeof(UILabel));
			// The account choice and confirm holders stay on, and only their Dialog child starts
			// hidden.
			GameObject account = MakeInactive("Dialog", Make("DiffAcount_N", pop.transform).transform);
			Button("UseLogin", account.transform, pop, "DiffAccount_Login");
			Button("UseLocal", account.transform, pop, "DiffAccount_Local");
			GameObject announcement = Make("SystemAnnouncement", pop.transform, typeof(SystemAnnouncementController));
			GameObject announcementPanel = MakeInactive("Panel", announcement.transform);
			// The announcement's close goes to its own SystemAnnouncementController, not to
			// ConmonPop.
			Button("CloseButton", announcementPanel.transform, announcement, "SystemAnnouncementHide");
			GameObject announcementBody = Make("Body", announcementPanel.transform);
			Make("Title", announcementBody.transform, typeof(UILabel));
			Make("Text", announcementBody.transform, typeof(UILabel));
			GameObject confirm = MakeInactive("Dialog", Make("Ensure", pop.transform).transform);
			Make("Text", confirm.transform, typeof(UILabel));
			Button("OkButton", confirm.transform, pop, "EnsureClicle");
			Button("CancelButton", confirm.transform, pop, "CancleClicle");
			pop.AddComponent<ConmonPop>();
			pop.SetActive(true);

			GameObject newVersion = Make("CheckNewVersion", root.transform, typeof(CheckNewVersionPanle));
			Button("DownloadButton", MakeInactive("Panel", newVersion.transform).transform, newVersion, "GoToDownLoadNewVersion");
			GameObject juhua = Make("JuhuaLoading", root.transform);
			GameObject spinner = MakeInactive("Panel", juhua.transform);
			Make("Text", Make("Content", spinner.transform).transform, typeof(UILabel), typeof(LoadingLabel)).GetComponent<LoadingLabel>().rotate = new Vector3(0f, 0f, 30f);
			Make("Swing", spinner.transform);
			// The spinner panel starts hidden, and the controller gets it through a field rather
			// than looking it up.
			juhua.AddComponent<JuhuaLoadingPanelController>().juHuaLoadingPanel = spinner;
			MakeInactive("Cover", Make("LoadingCover", root.transform, typeof(LoadingCoverManager)).transform);

			// Settings: the music and sound switches show child 0 when on, child 1 when off.
			GameObject setting = Make("SettingPanel", root.transform, typeof(SettingPanelActive));
			GameObject panel = MakeInactive("Panel", setting.transform);
			Button("CloseButton", panel.transform, null, "ClickThis", typeof(SettingClose));
			GameObject music = MakeInactive("Music", panel.transform);
			Button("On", music.transform, null, "CloseMusic", typeof(MusicSetingControl));
			Button("Off", music.transform, null, "OpenMusic", typeof(MusicSetingControl));
			music.AddComponent<MusicActive>();
			// Music and Audio each get both switches before their controller and are turned on
			// only then, so the controller wakes with children 0 and 1 in place.
			music.SetActive(true);
			GameObject sound = MakeInactive("Audio", panel.transform);
			Button("On", sound.transform, null, "CloseAudio", typeof(AudioSettingControl));
			Button("Off", sound.transform, null, "OpenAudio", typeof(AudioSettingControl));
			sound.AddComponent<AudioActive>();
			sound.SetActive(true);
			// Logout in the settings panel goes to the setting object; the logout page's OK sends
			// the same method name to LogOutController.
			Button("LogoutButton", panel.transform, setting, "Logout");
			GameObject logout = Make("LogOutPage", root.transform, typeof(LogOutController));
			GameObject logoutPage = MakeInactive("Page", logout.transform);
			Button("OkButton", logoutPage.transform, logout, "Logout");
			Button("CancelButton", logoutPage.transform, logout, "LogOutPageHide");

			// The friend mails: a hidden row that the list copies for each mail.
			GameObject mails = MakeInactive("FriendMails", root.transform);
			// The row template stays inactive inside the mail list, which is turned on once its
			// controller is added.
			GameObject mailRow = MakeInactive("Row", mails.transform);
			Make("Name", mailRow.transform, typeof(UILabel));
			Button("Receive", mailRow.transform, null, "ReceiveMail", typeof(ReceiveFriendMail));
			mails.AddComponent<FriendMailPageController>();
			mails.SetActive(true);

			// The event leaderboard: the controller four parents above the wrap content list, whose rows start laid out in a column.
			GameObject rank = Make("EventRankPanel", root.transform, typeof(EventRankPanelActiveController));
			GameObject rankPage = MakeInactive("Page", rank.transform);
			GameObject scroll = Make("ScrollView", rankPage.transform, typeof(UIPanel), typeof(UIScrollView));
			scroll.GetComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
			EventRankListWrapContent list = Make("List", Make("Content", scroll.transform).transform, typeof(EventRankListWrapContent)).GetComponent<EventRankListWrapContent>();
			// minIndex is one minus the controller's topN: with a topN of 50 it would be -49.
			list.minIndex = 1 - rank.GetComponent<EventRankPanelActiveController>().topN;
			for (int i = 0; i < 5; i++)
			{
				GameObject row = Make("Row" + i, list.transform);
				// Rows step down by itemSize: with an itemSize of 100 they sit at 0, -100, -200,
				// -300 and -400.
				row.transform.localPosition = new Vector3(0f, -i * list.itemSize, 0f);
				foreach (string label in new[] { "Rank", "Name", "Score" }) Make(label, row.transform, typeof(UILabel));
			}
			// The clip shows the five rows, centred on the middle one.
			scroll.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, -2f * list.itemSize, 600f, 5f * list.itemSize);
			Button("CloseButton", rankPage.transform, null, "PanelClose", typeof(PageClose));

			GameObject rebirth = Make("DiamondRebirthCheckPage", root.transform, typeof(DiamondRebirthCheckPageController));
			GameObject rebirthPage = MakeInactive("Controller", rebirth.transform);
			Make("Text", rebirthPage.transform, typeof(UILabel));
			Button("BuyButton", rebirthPage.transform, rebirth, "Pay");
			Button("CancelButton", rebirthPage.transform, rebirth, "DiamondRebirthCheckPageHide");
			// The remaining builders add their pages after these, so the objects made here keep
			// their places among the root's children.
			PetAndTailPages(root, home);
			TaskAndBadgePages(root, home);
			SignInPage(root);
			CardPages(root, home);
			EventPages(root, home);
			PushMapPage(root, home);
			HomePages(root, home);
		}

		// A MyButton whose click sends method to target (its own object when null); its fields are set before it wakes.
		static GameObject Button(string name, Transform parent, GameObject target, string method, params Type[] components)
		{
			// Made inactive together with its extra components, so they and MyButton wake together
			// once the target and method are set.
			GameObject go = MakeInactive(name, parent, components);
			MyButton button = go.AddComponent<MyButton>();
			button.target = target;
			button.onClickName = method;
			// Every button starts with picture change on; a caller can clear it afterwards, as the
			// coin market button does.
			button.isHavePictureChange = true;
			go.SetActive(true);
			return go;
		}
	}
}
