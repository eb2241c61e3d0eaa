/*
 * Exercises the home screen's navigation, markets, payments, settings switches, cheats, pets,
 * sign-in tools, audio and friend mails. Several tests check the length of
 * NavigationController.navigationStepList to see how many pages are stacked, so closing a page
 * must return to the page that opened it. The Type helper enters cheat codes through the setting
 * switches. The payment test relies on Msdk leaving a payment unpaid until AnswerNextPayPaid is
 * called.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class HomeTests : GameTest
	{
		const string Root = "UI Root/";

		// Types a cheat code on the settings switches: a 0 flips the music switch, a 1 the sound switch.
		void Type(string code)
		{
			// Each tap hits whichever of the On and Off objects is showing, so every digit toggles
			// its switch whatever state the earlier digits left. Any character other than 0 taps
			// the sound switch.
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
			// Once the market closes, only the home step remains.
			Assert.Single(NavigationController.navigationStepList);
		}

		[Fact]
		public void ACoinShortageOnThePetPageLeadsToTheMarketAndBackStepsThroughThePetPageToHome()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/PetButton", "tap UI Root/PetPage/Page/Info/BuyButton", "tap UI Root/Payor/CoinShortage/GoToMarket");
			Assert.False(Active(Root + "Payor/CoinShortage"));
			Assert.True(Active(Root + "MarketPage/Page/CoinMain"));
			Assert.False(Active(Root + "PetPage/Page"));
			// Three steps are stacked, so closing the market returns to the pet page rather than
			// home.
			Assert.Equal(3, NavigationController.navigationStepList.Count);
			Do("tap UI Root/MarketPage/Page/CoinMain/DiamondTab", "tap UI Root/MarketPage/Page/CloseButton");
			Assert.False(Active(Root + "MarketPage/Page"));
			Assert.True(Active(Root + "PetPage/Page"));
			Assert.False(Active(Root + "HomePage/Home"));
			Do("tap UI Root/PetPage/Page/CloseButton");
			Assert.True(Active(Root + "HomePage/Home"));
			Assert.Equal(NavigationStep.HOME_PAGE, NavigationController.GetCurrentNavigationStatus().navigationStep);
		}

		[Fact]
		public void TheRoleListPagesWithinItsEndsAndReturnGoesHome()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/PlayerButton", "frames 1");
			// Three Next taps stop at index 2, so paging does not run past the end of the list.
			for (int i = 0; i < 3; i++) Do("tap UI Root/HomeAndPlayerPage/PlayerPage/NextButton");
			Assert.Equal(2, Globe.list_currentIndex);
			Do("tap UI Root/HomeAndPlayerPage/PlayerPage/PrevButton", "tap UI Root/HomeAndPlayerPage/PlayerPage/ReturnButton");
			// Prev steps back to 1, and Return closes the page.
			Assert.Equal(1, Globe.list_currentIndex);
			Assert.False(Active(Root + "HomeAndPlayerPage/PlayerPage"));
		}

		[Fact]
		public void AButtonClickIsRecorded()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/CoinMarketButton", "tap UI Root/MarketPage/Page/CloseButton");
			// Each tapped button's name is appended, with a trailing comma, to the BUTTON_NAME
			// preference.
			Assert.Equal("CoinMarketButton,CloseButton,", UnityEngine.PlayerPrefs.GetString("BUTTON_NAME"));
			Assert.True(Commands.Find(Root + "HomePage/Home/CoinMarketButton/UnPressed").activeSelf);
		}

		[Fact]
		public void TheToolLabelShowsTheSignInsToolsAndKeepsThemAtTheNextLoad()
		{
			// The third day's sign-in gives two of tool t001.
			string sign = "tap UI Root/SignInPage/SignInPageContainerSevenDays(Clone)/SignIn/Button", tool = Root + "TopBar/Tools/t001/Icon/Count";
			// Days one and two are signed, each followed by moving the unbiased clock forward 24
			// hours, so the next load offers day three.
			for (int day = 1; day < 3; day++) Do("load UI_0320_Final", sign, "run 2", "call UnbiasedTime.Instance.AddHours(24)");
			Do("load UI_0320_Final");
			// No t001 has been given before day three is signed.
			Assert.Equal("0", Text(tool));
			Do(sign, "run 2");
			Assert.Equal("2", Text(tool));
			Do("load UI_0320_Final", "frames 1");
			// The count survives a reload, so it comes from saved state and not from the page.
			Assert.Equal("2", Text(tool));
		}

		[Fact]
		public void APurchaseThePaySdkLeavesUnpaidFailsAndOnlyATestMakesItPay()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/DiamondMarketButton", "tap UI Root/MarketPage/Page/DiamondMain/Rows/Row1/Buy");
			// The unpaid answer is logged. The market then shows the failure popup, hides the
			// loading indicator and adds no diamonds.
			Assert.Contains("[Msdk] pay 300 diamonds: unpaid", output.ToString());
			Assert.Equal("支付失败", Text(Root + "ConmonPop/SimplePanel/Content/Text"));
			Assert.True(Active(Root + "ConmonPop/SimplePanel"));
			Assert.False(Active(Root + "JuhuaLoading/Panel"));
			Assert.Equal("0", Text(Root + "TopBar/Diamond"));
			// Payor has three children here. The paid purchase below shows its goods popup as the
			// child at index 3.
			Assert.Equal(3, Commands.Find(Root + "Payor").transform.childCount);
			Msdk.AnswerNextPayPaid();
			Do("tap UI Root/MarketPage/Page/DiamondMain/Rows/Row1/Buy");
			// Row 1 gives 300 diamonds, so the bar goes from 0 to 300.
			Assert.Equal("300", Text(Root + "TopBar/Diamond"));
			Transform goods = Commands.Find(Root + "Payor").transform.GetChild(3).Find("Content/Goods");
			Assert.Equal("300", goods.Find("Count").GetComponent<UILabel>().text);
			Assert.Equal("zuanshi2", goods.GetComponent<UISprite>().spriteName);
		}

		[Fact]
		public void BuyingStaminaWithoutDiamondsOffersTheDiamondMarketWhichReplacesTheStaminaMarket()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/StaminaMarketButton", "tap UI Root/MarketPage/Page/StaminaMain/Rows/Row0/Buy");
			Assert.True(Active(Root + "Payor/DiamondShortage"));
			Assert.Equal("0", Text(Root + "TopBar/Diamond"));
			Do("tap UI Root/Payor/DiamondShortage/GoToMarket");
			Assert.True(Active(Root + "MarketPage/Page/DiamondMain"));
			Assert.False(Active(Root + "MarketPage/Page/StaminaMain"));
			// The diamond market takes the stamina market's place, so home and the market make two
			// steps and closing goes straight home.
			Assert.Equal(2, NavigationController.navigationStepList.Count);
			Do("tap UI Root/MarketPage/Page/CloseButton");
			Assert.True(Active(Root + "HomePage/Home"));
		}

		[Fact]
		public void DrawingPetsAlreadyOwnedQueuesTheirMessagesOneAfterAnother()
		{
			// With the tests' random seed the third and fourth draws land on pets drawn before.
			Do("load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(4000)", "load UI_0320_Final",
				"tap UI Root/HomePage/Home/PetButton", "tap UI Root/PetPage/Page/MarketButton", "tap UI Root/5-PetMarket/Page/4", "run 3");
			// Three more draws after the first make four. The two repeats queue two messages.
			for (int i = 0; i < 3; i++) Do("tap UI Root/BuyCardPage/BuyCardPageContainer(Clone)/Continue/4", "run 3");
			Assert.Equal("您已拥有此角色\n角色等级提升1级", Text(Root + "ConmonPop/GeneralPop/Message"));
			Do("tap UI Root/ConmonPop/GeneralPop/CloseButton");
			// The first close brings up the second queued message, so the popup stays open until
			// the second close.
			Assert.True(Active(Root + "ConmonPop/GeneralPop"));
			Do("tap UI Root/ConmonPop/GeneralPop/CloseButton");
			Assert.False(Active(Root + "ConmonPop/GeneralPop"));
		}

		[Fact]
		public void MusicSwitchedOffByTapIsSavedAndStillOffAfterReloading()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/SettingButton", "frames 1", "tap UI Root/SettingPanel/Panel/Music/On");
			Assert.Equal(0, ServiceFactory.SharedFactory.GetUserInfoService().GetMusicStutas());
			Do("load UI_0320_Final", "frames 1");
			// The music keeps playing at volume 0 instead of stopping.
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
			// The badge reaches level 2, pays its 20 diamonds, and moves the active badge task
			// from 101 to 201.
			Assert.Equal(2, badge.GetBadgeLevel());
			Assert.Equal(20, ServiceFactory.SharedFactory.GetUserInfoService().GetDiamondCount());
			Assert.Equal(201, badge.GetCurrentBadgeActiveTaskId());
		}

		[Fact]
		public void TheRunPlaysItsMusicLoopedAndAJumpsSound()
		{
			StartRun();
			AudioSource bgm = JinxAudioService.AudioService.getAudioSourceFromName("bgm"), jump = JinxAudioService.AudioService.getAudioSourceFromName("Jump");
			Assert.True(bgm.isPlaying && bgm.loop);
			Assert.False(jump.isPlaying);
			Do("swipe up");
			// The upward swipe starts the jump sound.
			Assert.True(jump.isPlaying);
		}

		[Fact]
		public void AFriendMailIsReceivedWithItsGiftAndAToast()
		{
			// The gift mail is added before the home scene loads, and the page lists it as row 1.
			ServiceFactory.SharedFactory.GetMailService().AddMailGift("水滴礼物", "t010", 5);
			int strength = ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount();
			Do("load UI_0320_Final", "frames 1", "tap UI Root/FriendMails/1/Receive");
			Assert.Equal(strength + 5, ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount());
			Assert.Empty(ServiceFactory.SharedFactory.GetMailService().GetFriendMails());
			Assert.Equal("领取成功", Text(Root + "ConmonPop/SimplePanel/Content/Text"));
			// The received mail's row is gone, and Commands.Find throws ArgumentException for a
			// path that no longer exists.
			Assert.Throws<System.ArgumentException>(() => Commands.Find(Root + "FriendMails/1"));
		}
	}
}
