using Host;
using Xunit;

namespace Game.Tests
{
	// The home screen's further pages, tapped as a player taps them: the tool upgrade page, the card shop's daily welfare,
	// the pet shop, the daily tasks and achievements, the badge tasks and level, the challenge ball's price.
	public class HomePagesTests : GameTest
	{
		const string Tools = "UI Root/ToolUpgradePage/ToolUpgradeContainer(Clone)/Panel/List/0/", Tasks = "UI Root/TaskPage/",
			Badges = "UI Root/BadgePage/BadgePageContainerNew(Clone)/", Row = Badges + "ChallangeTask/Tasks/Rows/ActiveBadgeTaskRow(Clone)/Item/";

		static IUserInfoService User { get { return ServiceFactory.SharedFactory.GetUserInfoService(); } }

		// A run whose first road starts with a magnet (a tool picked up), then the moves, then home again.
		void RunPastAMagnet(int seed = 1, params string[] moves)
		{
			UnityEngine.Random.InitState(seed);
			StartRun();
			Do(moves);
			Do("load UI_0320_Final", "frames 1");
		}

		[Fact]
		public void TheToolPageOpensFromHomeUpgradesAToolWithCoinsAndSendsToTheCoinShopWhenShort()
		{
			Do("load UI_0320_Final"); // the first start's sign-in resets the saved data
			User.AddCoinCount(600);
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/ToolButton");
			Assert.Equal("LV.1", Text(Tools + "Level"));
			Assert.Equal("500", Text(Tools + "Price"));
			Do("tap " + Tools + "UpgradeButton");
			Assert.Equal("LV.2", Text(Tools + "Level"));
			Assert.Equal("100", Text("UI Root/TopBar/Coin"));
			Assert.Equal(6f, ServiceFactory.SharedFactory.GetToolService().GetToolDuration(TOOL_TYPE.SHIELD));
			Do("tap " + Tools + "UpgradeButton");
			Assert.Equal("LV.2", Text(Tools + "Level"));
			Assert.True(Active("UI Root/Payor/CoinShortage"));
		}

		[Fact]
		public void TheCardShopGivesItsDailyWelfareOnceADay()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/CardMarketButton");
			Assert.True(Active("UI Root/DailyWelfare/dailyWelfareController(Clone)/Rewards/t011"));
			Assert.Equal(1, User.GetFreeCoinCardCount());
			Do("tap UI Root/DailyWelfare/dailyWelfareController(Clone)/OkButton", "run 1");
			Assert.True(Active("UI Root/DailyWelfare/dailyWelfareController(Clone)/Rewards/t012"));
			Assert.Equal(1, User.GetFreeDiamondCardCount());
			Do("tap UI Root/DailyWelfare/dailyWelfareController(Clone)/OkButton", "run 1", "tap UI Root/4-CardMarket/Page/CloseButton", "tap UI Root/HomePage/Home/CardMarketButton");
			Assert.Equal(0, Commands.Find("UI Root/DailyWelfare").transform.childCount);
			Assert.Equal(1, User.GetFreeCoinCardCount());
		}

		[Fact]
		public void ThePetShopDrawsAPetWithCoinsAndSendsToTheCoinShopWhenShort()
		{
			Do("load UI_0320_Final"); // the first start's sign-in resets the saved data
			User.AddCoinCount(1500);
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/PetButton", "tap UI Root/PetPage/Page/MarketButton", "tap UI Root/5-PetMarket/Page/4", "run 3");
			int petId = Commands.Find("UI Root/BuyCardPage/BuyCardPageContainer(Clone)/Cards/PetCardBook(Clone)").GetComponent<PetBookSelfControl>().PetID;
			Assert.True(ServiceFactory.SharedFactory.GetPetDataService().GetPet(petId).owned);
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
			Do("tap UI Root/BuyCardPage/BuyCardPageContainer(Clone)/Continue/4");
			Assert.True(Active("UI Root/Payor/CoinShortage"));
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
		}

		[Fact]
		public void ADailyTaskProgressesThroughARunAndIsCollectedAndTheDayIsRepickedOnce()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/TaskButton", "tap " + Tasks + "1-DailyTaskTab");
			Assert.Equal(3, Commands.Find(Tasks + "DailyTask").transform.childCount);
			Do("tap " + Tasks + "RepickButton");
			Assert.False(Active(Tasks + "RepickButton"));
			// The first daily group's tasks both count the magnet.
			string row = Tasks + "DailyTask/" + Commands.Find(Tasks + "DailyTask").transform.GetChild(0).name + "/";
			RunPastAMagnet();
			Do("tap UI Root/HomePage/Home/TaskButton", "tap " + Tasks + "1-DailyTaskTab");
			Assert.Equal("1/1", Text(row + "Progress"));
			Do("tap " + row + "GetRewardButton");
			Assert.Equal("100", Text("UI Root/TopBar/Coin"));
			Assert.True(Active(row + "Done"));
			Assert.False(Active(row + "GetRewardButton"));
		}

		[Fact]
		public void AnAchievementProgressesThroughARunAndOnceCollectedMakesWayForTheNextOfItsChain()
		{
			RunPastAMagnet();
			Do("tap UI Root/HomePage/Home/TaskButton", "tap " + Tasks + "AchievementTab");
			Assert.Equal("1/1", Text(Tasks + "AchievementTask/401/Progress"));
			Do("tap " + Tasks + "AchievementTask/401/GetRewardButton");
			Assert.Equal("5", Text("UI Root/TopBar/Diamond"));
			Assert.Equal("吃到20个道具", Text(Tasks + "AchievementTask/402/Desc"));
			Assert.Equal(2, Commands.Find(Tasks + "AchievementTask").transform.childCount);
		}

		[Fact]
		public void BadgeTasksDoneInRunsMoveTheBadgePageOnAndItsLevelUpPanelGivesTheNextBadge()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/BadgeButton", "run 1"); // the page makes its first task (run 1000 m) the one runs count
			RunPastAMagnet(1, "swipe left", "run 20"); // lv_b1's accelerator in the left lane rushes the runner past 1000 m
			Do("tap UI Root/HomePage/Home/BadgeButton", "run 1");
			Assert.Equal("吃到3个道具", Text(Row + "Desc"));
			RunPastAMagnet(3, "run 20"); // lv_b1 and lv_a2: three magnets in the middle lane
			Do("tap UI Root/HomePage/Home/BadgeButton", "run 1", "tap " + Badges + "UpdateBadgeLevel/UpgradeButton", "run 1");
			Assert.Equal(2, ServiceFactory.SharedFactory.GetBadgeService().GetBadgeLevel());
			Assert.Equal("20", Text("UI Root/TopBar/Diamond"));
			Assert.Equal("huizhang_2", Commands.Find(Badges + "UnableToChallange/Player/Badge").GetComponent<UISprite>().spriteName);
		}

		[Fact]
		public void BuyingAChallengeBallTakesItsHundredDiamonds()
		{
			Do("load UI_0320_Final"); // the first start's sign-in resets the saved data
			User.AddRealDiamondCount(150);
			for (int i = 0; i < 2; i++) // both balls spent on challenges
				Do("load UI_0320_Final", "tap UI Root/HomePage/Home/BadgeButton", "run 1", "tap " + Row + "2-GoToChallange/Button", "run 1");
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/BadgeButton", "run 1", "tap " + Row + "3-ChallangeMessage/4-GoToBuyStami/Button", "tap UI Root/ConmonPop/Ensure/Dialog/OkButton");
			Assert.Equal(1, User.GetChallangeBallCount());
			Assert.Equal(50, User.GetDiamondCount());
		}
	}
}
