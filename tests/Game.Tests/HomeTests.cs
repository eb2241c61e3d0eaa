using System.Collections;
using System.Collections.Generic;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class HomeTests : GameTest
	{
		const string Root = "UI Root/";

		static void Open(NavigationStep step) { NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, new Hashtable { { NavigationController.CURRENT_NAVIGATION_KEY, step } }); }
		static void Close() { NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_NAVIGATION_PAGE_HIDE); }
		// Types a cheat code on the settings switches: a 0 flips the music switch, a 1 the sound switch.
		void Type(string code)
		{
			foreach (char d in code) { string p = Root + "SettingPanel/Panel/" + (d == '0' ? "Music/" : "Audio/"); Do("tap " + p + (Active(p + "On") ? "On" : "Off")); }
		}

		[Fact]
		public void TapsToTheMarketAcrossItsTabsAndBack()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/CoinMarketButton");
			Assert.False(Active(Root + "HomePage/Home"));
			Assert.True(Active(Root + "MarketPage/Page/CoinMain"));
			Do("tap UI Root/MarketPage/Page/CoinMain/DiamondTab");
			Assert.True(Active(Root + "MarketPage/Page/DiamondMain"));
			Assert.False(Active(Root + "MarketPage/Page/CoinMain"));
			Assert.Equal("60钻石", Text(Root + "MarketPage/Page/DiamondMain/Rows/Row0/Name"));
			Do("tap UI Root/MarketPage/Page/CloseButton");
			Assert.False(Active(Root + "MarketPage/Page"));
			Assert.True(Active(Root + "HomePage/Home"));
			Assert.Single(NavigationController.navigationStepList);
		}

		[Fact]
		public void MarketPagesReplaceEachOtherOnTheStackAndBackFromTheLastPageShowsHome()
		{
			Do("load UI_0320_Final", "frames 1");
			Open(NavigationStep.PET_PAGE);
			Open(NavigationStep.COIN_MARKET);
			Open(NavigationStep.STAMINA_MARKET);
			Assert.Equal(3, NavigationController.navigationStepList.Count);
			Assert.Equal(NavigationStep.STAMINA_MARKET, NavigationController.GetCurrentNavigationStatus().navigationStep);
			Close();
			Assert.False(Active(Root + "MarketPage/Page"));
			Assert.False(Active(Root + "HomePage/Home"));
			Close();
			Assert.True(Active(Root + "HomePage/Home"));
			Assert.Equal(NavigationStep.HOME_PAGE, NavigationController.GetCurrentNavigationStatus().navigationStep);
		}

		[Fact]
		public void TheRoleListPagesWithinItsEndsAndReturnGoesHome()
		{
			Do("load UI_0320_Final", "frames 1");
			Globe.ListPanel = Commands.Find(Root + "HomeAndPlayerPage/PlayerPage/RolePanelContainer/RolePanel");
			Globe.list_count = 3;
			Globe.list_currentIndex = 0;
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_PLAYERPAGE_AND_HOME);
			Do("frames 1");
			for (int i = 0; i < 3; i++) Do("tap UI Root/HomeAndPlayerPage/PlayerPage/NextButton");
			Assert.Equal(2, Globe.list_currentIndex);
			Do("tap UI Root/HomeAndPlayerPage/PlayerPage/PrevButton", "tap UI Root/HomeAndPlayerPage/PlayerPage/ReturnButton");
			Assert.Equal(1, Globe.list_currentIndex);
			Assert.False(Active(Root + "HomeAndPlayerPage/PlayerPage"));
		}

		class GuideView : INewbieGuideUIManager { public int shown; public void TryShowGuide() { shown++; } }

		[Fact]
		public void AButtonClickIsRecordedAndAClickGuideLetsOnlyItsButtonThrough()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/CoinMarketButton", "tap UI Root/MarketPage/Page/CloseButton");
			Assert.Equal("CoinMarketButton,CloseButton,", UnityEngine.PlayerPrefs.GetString("BUTTON_NAME"));
			Assert.True(Commands.Find(Root + "HomePage/Home/CoinMarketButton/UnPressed").activeSelf);
			INewbieGuideService guide = JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService();
			guide.InitializeGuide(new List<IList<NewbieGuideStepData>> { new List<NewbieGuideStepData> {
				new NewbieGuideStepData { inputType = InputType.CLICK, inputName = "DiamondMarketButton" } } }, new List<string>());
			guide.SetGuideIndex(0);
			GuideView view = new GuideView();
			NewbieGuideService.newbieGuideUIManager = view;
			Do("tap UI Root/HomePage/Home/CoinMarketButton");
			Assert.True(Active(Root + "HomePage/Home"));
			Do("tap UI Root/HomePage/Home/DiamondMarketButton");
			Assert.True(Active(Root + "MarketPage/Page/DiamondMain"));
			Assert.Equal(-1, guide.GetGuideIndex());
			Assert.Equal(1, view.shown);
		}

		[Fact]
		public void WalletLabelsShowTheSavedCountsAndFollowChanges()
		{
			// Counts saved after the first start (its sign-in resets the saved data).
			Do("load UI_0320_Final");
			IUserInfoService user = ServiceFactory.SharedFactory.GetUserInfoService();
			user.AddCoinCount(1234);
			user.AddRealDiamondCount(56);
			ServiceFactory.SharedFactory.GetToolService().AddToolCount(TOOL_TYPE.DIE_RUSH, 3);
			Do("load UI_0320_Final", "frames 1");
			Assert.Equal("1234", Text(Root + "TopBar/Coin"));
			Assert.Equal("56", Text(Root + "TopBar/Diamond"));
			Assert.Equal("3", Text(Root + "TopBar/Tools/t001/Icon/Count"));
			user.AddCoinCount(-34);
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_REFRESH_COIN_COUNT);
			Assert.Equal("1200", Text(Root + "TopBar/Coin"));
			ServiceFactory.SharedFactory.GetRewardService().CollectReward("t001", 2);
			Assert.Equal("5", Text(Root + "TopBar/Tools/t001/Icon/Count"));
		}

		[Fact]
		public void APurchaseThePaySdkLeavesUnpaidFailsAndOnlyATestMakesItPay()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/DiamondMarketButton", "tap UI Root/MarketPage/Page/DiamondMain/Rows/Row1/Buy");
			Assert.Contains("[Msdk] pay 300 diamonds: unpaid", output.ToString());
			Assert.Equal("支付失败", Text(Root + "ConmonPop/SimplePanel/Content/Text"));
			Assert.True(Active(Root + "ConmonPop/SimplePanel"));
			Assert.False(Active(Root + "JuhuaLoading/Panel"));
			Assert.Equal("0", Text(Root + "TopBar/Diamond"));
			Assert.Equal(3, Commands.Find(Root + "Payor").transform.childCount);
			Msdk.AnswerNextPayPaid();
			Do("tap UI Root/MarketPage/Page/DiamondMain/Rows/Row1/Buy");
			Assert.Equal("300", Text(Root + "TopBar/Diamond"));
			Transform goods = Commands.Find(Root + "Payor").transform.GetChild(3).Find("Content/Goods");
			Assert.Equal("300", goods.Find("Count").GetComponent<UILabel>().text);
			Assert.Equal("zuanshi2", goods.GetComponent<UISprite>().spriteName);
		}

		[Fact]
		public void AShortageOffersItsMarketAndBuyingStaminaWithoutDiamondsIsADiamondShortage()
		{
			Do("load UI_0320_Final", "frames 1");
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_STAMINA_SHORTAGE);
			Do("tap UI Root/Payor/StaminaShortage/GoToMarket");
			Assert.False(Active(Root + "Payor/StaminaShortage"));
			Assert.True(Active(Root + "MarketPage/Page/StaminaMain"));
			Do("tap UI Root/MarketPage/Page/StaminaMain/Rows/Row0/Buy");
			Assert.True(Active(Root + "Payor/DiamondShortage"));
		}

		[Fact]
		public void PopupsQueueMessagesConfirmWithTheCallbackAndShowNotices()
		{
			Do("load UI_0320_Final", "frames 1");
			foreach (string text in new[] { "first", "second" })
				NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_GENERAL_POP, new Hashtable { { ConmonPop.GENERAL_MESSAGE_KEY, text } });
			Assert.Equal("first", Text(Root + "ConmonPop/GeneralPop/Message"));
			Do("tap UI Root/ConmonPop/GeneralPop/CloseButton");
			Assert.Equal("second", Text(Root + "ConmonPop/GeneralPop/Message"));
			Do("tap UI Root/ConmonPop/GeneralPop/CloseButton");
			Assert.False(Active(Root + "ConmonPop/GeneralPop"));

			bool confirmed = false;
			ConmonPop._Instance.GeneralPopHaveEnsure("sure?", () => confirmed = true);
			Do("tap UI Root/ConmonPop/Ensure/Dialog/OkButton");
			Assert.True(confirmed);
			Assert.False(Active(Root + "ConmonPop/Ensure/Dialog"));

			HomeControler.popupCount = 1;
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_GENERAL_NOTICE_SHOW, new Hashtable { { ConmonPop.GENERAL_MESSAGE_KEY, "news" } });
			Assert.Equal("news", Text(Root + "ConmonPop/Notice/Body/Text"));
			Do("tap UI Root/ConmonPop/Notice/CloseButton");
			Assert.Equal(0, HomeControler.popupCount);

			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_SDK_DIF_ACCOUNT);
			Do("tap UI Root/ConmonPop/DiffAcount_N/Dialog/UseLocal");
			Assert.Contains("[Msdk] switch user: saved account", output.ToString());
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_SYSTEM_ANNOUNCEMENT_SHOW, new Hashtable { { SystemAnnouncementController.ANNOUNCE_TEXT_KEY, "hi all" } });
			Assert.Equal("hi all", Text(Root + "ConmonPop/SystemAnnouncement/Panel/Body/Text"));
			NotificationCenter.DefaultCenter.PostNotification(null, NotificationConstant.UI_LOADING_JUHUA_PANEL_SHOW);
			Do("frames 3");
			Assert.StartsWith("Loading.", Text(Root + "JuhuaLoading/Panel/Content/Text"));
		}

		[Fact]
		public void MusicSwitchedOffByTapIsSavedAndStillOffAfterReloading()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/SettingButton", "frames 1", "tap UI Root/SettingPanel/Panel/Music/On");
			Assert.Equal(0, ServiceFactory.SharedFactory.GetUserInfoService().GetMusicStutas());
			Do("load UI_0320_Final", "frames 1");
			Assert.Equal(0f, UIAudioController.sharedUIAudio().backgroundMusic.volume);
			Assert.True(UIAudioController.sharedUIAudio().backgroundMusic.isPlaying);
			Do("tap UI Root/HomePage/Home/SettingButton", "frames 1");
			Assert.True(Active(Root + "SettingPanel/Panel/Music/Off"));
			Assert.False(Active(Root + "SettingPanel/Panel/Music/On"));
		}

		[Fact]
		public void TheChallengeBallCheatTypedOnTheSwitchesAddsTwoBalls()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/SettingButton", "frames 1");
			Type("01011010101000");
			Assert.Equal(2, ServiceFactory.SharedFactory.GetUserInfoService().GetChallangeBallCount());
		}

		[Fact]
		public void TheBadgeCheatGivesTheNextBadgesRewardAndMovesOnToItsTasks()
		{
			IBadgeService badge = ServiceFactory.SharedFactory.GetBadgeService();
			Assert.Equal(101, badge.GetCurrentBadgeActiveTaskId());
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/SettingButton", "frames 1");
			Type("01010100101001");
			Assert.Equal(2, badge.GetBadgeLevel());
			Assert.Equal(20, ServiceFactory.SharedFactory.GetUserInfoService().GetDiamondCount());
			Assert.Equal(201, badge.GetCurrentBadgeActiveTaskId());
		}

		[Fact]
		public void TheAudioServicePlaysByNameAndSwitchesTheBackgroundMusic()
		{
			JinxAudioService audio = JinxAudioService.getAudioService();
			Do("frames 1");
			audio.PlayBGM("bgm");
			AudioSource bgm = audio.getAudioSourceFromName("bgm");
			Assert.True(bgm.isPlaying && bgm.loop);
			audio.pauseBGM("bgm");
			Assert.False(bgm.isPlaying);
			audio.continuedBGM("bgm");
			Assert.True(bgm.isPlaying);
			audio.StopBGM("bgm");
			Assert.False(bgm.isPlaying);
			audio.PlaytAudio("Jump", 0.5f);
			Assert.Equal(0.5f, audio.getAudioSourceFromName("Jump").volume);
			Assert.Same(audio.getAudioSourceFromName("StartGame"), audio.getAudioSourceFromName("NoSuchSound"));
		}

		[Fact]
		public void AFriendMailIsReceivedWithItsGiftAndAToast()
		{
			ServiceFactory.SharedFactory.GetMailService().AddMailGift("水滴礼物", "t010", 5);
			int strength = ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount();
			Do("load UI_0320_Final", "frames 1", "tap UI Root/FriendMails/1/Receive");
			Assert.Equal(strength + 5, ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount());
			Assert.Empty(ServiceFactory.SharedFactory.GetMailService().GetFriendMails());
			Assert.Equal("领取成功", Text(Root + "ConmonPop/SimplePanel/Content/Text"));
			Assert.Throws<System.ArgumentException>(() => Commands.Find(Root + "FriendMails/1"));
		}
	}
}
