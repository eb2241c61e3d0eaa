using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
	// The services as the factories hand them out, on the data in src/Resources.
	public class ServicesTests : GameTest
	{
		static IUserInfoService User => ServiceFactory.SharedFactory.GetUserInfoService();
		static IPetService Pets => ServiceFactory.SharedFactory.GetPetDataService();
		static ITailService Tails => ServiceFactory.SharedFactory.GetTailService();
		static ITaskService Tasks => ServiceFactory.SharedFactory.GetTaskService();
		static INewbieGuideService Guide => JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService();

		class GuideUI : INewbieGuideUIManager { public int shown; public void TryShowGuide() { shown++; } }

		[Fact]
		public void PetBoughtWithCoinsIsOwnedThenUpgradedUpToItsTopLevelAndEquipped()
		{
			User.AddCoinCount(3000);
			Pet pet = Pets.GetPet(0);
			Assert.False(pet.owned);
			User.AddCoinCount(-pet.lockPrice);
			Pets.BuyTargetPet(0);
			Assert.Equal(2000, User.GetCoinCount());
			Assert.True(Pets.GetPet(0).owned && !Pets.GetPetLockStatus(0));
			Assert.True(PreviewLabs.PlayerPrefs.GetBool(PetService.PET_OWN_KEY + 0));
			Pets.BuyTargetPet(0);
			Pets.UpgradePet(0);
			Assert.Equal(3, Pets.GetPetLevel(0));
			Assert.False(Pets.CanGoToNextLevel(0));
			Pets.UpgradePet(0);
			Assert.Equal(3, Pets.GetPet(0).level);
			Assert.Null(Pets.GetUsedPet());
			Pets.UsePet(0);
			Assert.Equal(new[] { "1" }, Pets.GetNowUsedPetSkills());
		}

		[Fact]
		public void TailHoldsTheTableValuesAndIsBoughtUpgradedAndEquipped()
		{
			Tail tail = Tails.GetTail(1);
			Assert.Equal(new object[] { 5000, "d010", "七种颜色的泡泡", "tail_icon_2" }, new object[] { tail.price, tail.priceTpye, tail.desc, tail.image });
			Assert.Equal(new List<int> { 2, 3 }, tail.skills);
			Tails.BuyTail(1);
			Tails.UpgradeTail(1);
			Tails.UseTail(1);
			Assert.True(tail.isBought);
			Assert.Equal(2, PreviewLabs.PlayerPrefs.GetInt("TAIL_LEVEL_KEY1"));
			Assert.Same(tail, Tails.GetUsedTail());
			IGameDataService data = ServiceFactory.SharedFactory.GetGameDataService();
			Assert.Equal(1000, data.GetCostForNextTailLevel(tail.topLevel, tail.level + 1));
			Assert.Equal(GlobalConstant.DIAMOND_TYPE, data.GetCostTypeForNextTailLevel(tail.topLevel, 5));
			Assert.Equal(1.4f, UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier(false), 3);
		}

		[Fact]
		public void DiamondsCountLocalAndRealTogetherAndCountsAreSaved()
		{
			User.AddLocalDiamondCount(30);
			User.AddRealDiamondCount(12);
			User.AddLocalDiamondCount(-10);
			User.AddCoinCount(500);
			User.AddStrengthCount(-2, true);
			Assert.Equal(32, User.GetDiamondCount());
			Assert.Equal(new[] { 20, 500, 3 }, new[] { PreviewLabs.PlayerPrefs.GetInt("LOCAL_DIAMOND_COUNT_KEY"), PreviewLabs.PlayerPrefs.GetInt("COIN_COUNT_KEY"), User.GetStrengthCount() });
			Assert.True(User.IsSlotLocked(1));
			User.SetSlotLocked(1, false);
			Assert.False(User.IsSlotLocked(1));
			Assert.True(User.IsSlotLocked(0));
		}

		[Fact]
		public void GuideStepAdvancesOnlyOnTheSwipeItWaitsFor()
		{
			GuideUI ui = new GuideUI();
			NewbieGuideService.newbieGuideUIManager = ui;
			Guide.SetGuideIndex(0);
			Guide.SetGuideStep(5);
			Assert.Equal("RightSlice", Guide.GetGuideStepData().inputName);
			Assert.False(Guide.InputEvent("LeftSlice", InputType.SLICE));
			Assert.Equal(5, Guide.GetGuideStep());
			Assert.True(Guide.InputEvent("RightSlice", InputType.SLICE));
			Assert.Equal(6, Guide.GetGuideStep());
			Assert.Equal(1, ui.shown);
		}

		[Fact]
		public void LevelSequenceStartsAtTheGuideLevelAndGoesOnToTheNextGroup()
		{
			LevelManager levels = ServiceFactory.SharedFactory.GetLevelManager();
			levels.LoadLevelMapData();
			Assert.Equal("lv_guide", levels.GetCurrentLevel());
			Assert.Equal(8, levels.GetCurrentLevelData("_f").levelNodeList.Count);
			levels.GotoNextLevel();
			Assert.Equal("lv_guide", levels.GetLastLevel());
			Assert.Contains(levels.GetCurrentLevel(), new[] { "lv_b1", "lv_b2" });
			Assert.Equal("Coin", levels.GetLevelDataService().GetObjectNameWithIndex(levels.GetCurrentLevelData("").levelNodeList[0].levelNodeName));
			Assert.Equal(new[] { "road-straight", "road-straight" }, levels.GetLevelToRoad()["lv_a1"]);
		}

		[Fact]
		public void WithoutGuideTheFirstLevelComesFromTheFirstNormalGroup()
		{
			Guide.SetGuideIndex(-1);
			LevelManager levels = ServiceFactory.SharedFactory.GetLevelManager();
			levels.LoadLevelMapData();
			Assert.Contains(levels.GetCurrentLevel(), new[] { "lv_a1", "lv_a2", "lv_b1", "lv_b2" });
		}

		[Fact]
		public void MainTaskCompletesWhenItsTargetIsReachedAndDisposableProgressStartsAgain()
		{
			Task task = Tasks.GetMainTasks();
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_SCORE, 900);
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_GAME_METERS, 300);
			Assert.False(Tasks.GetTaskIsComplete(task.id));
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_GAME_METERS, 200);
			Assert.True(Tasks.GetTaskIsComplete(task.id));
			Tasks.AddActiveTask(new List<int> { 201 });
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_SCORE, 900);
			Assert.Equal(900, Tasks.GetTaskProgressCurrentCount(201));
			Tasks.ResetDisposableTasks();
			Assert.Equal(new[] { 0, 500 }, new[] { Tasks.GetTaskProgressCurrentCount(201), Tasks.GetTaskProgressCurrentCount(task.id) });
			Tasks.SetMainTasksStep(Tasks.GetTargetMainTaskStepById(5003));
			Tails.BuyTail(1);
			Assert.True(Tasks.GetTaskIsComplete(5003));
		}

		[Fact]
		public void QuittingUploadsTheRoundStatisticsThroughTalkingDataAndFlurry()
		{
			Do("load JinX_0920", "quit");
			string log = output.ToString();
			Assert.Contains("[TalkingData] OnEvent " + GameStatisticsServiceImpl.CURRENT_GAME_ROUND_STATISTICS_DATA_TIME, log);
			Assert.Contains("LogEvent(\"" + GameStatisticsServiceImpl.CURRENT_GAME_ROUND_STATISTICS_DATA_OPERATE + "\"", log);
		}
	}
}
