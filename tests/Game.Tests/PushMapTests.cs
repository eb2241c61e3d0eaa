/*
 * Plays the push map from the home screen through to the run a level starts and back home again.
 * Map reads the current level map name, so a test can check that the level's own map is chosen for
 * the run and that it resets afterwards. Stamina reads the strength count that each start must
 * spend.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The push map page on the home screen: its level nodes, a level's detail page, the tool bar and the run it starts.
	public class PushMapTests : GameTest
	{
		const string Page = "UI Root/PushMapPage/PushMapPageContainer(Clone)/", Detail = Page + "NormalDetailPage/Panel/";

		static int Stamina() { return ServiceFactory.SharedFactory.GetUserInfoService().GetStrengthCount(); }

		static string Map() { return JinxServiceFactory.SharedRegisterInterface().GetLevelMapSelector().GetCurrentGameLevelMapName(); }

		[Fact]
		public void TheFirstLevelsStartSpendsAStaminaAndPlaysItsMapInMode16AndTheResultPageReturnsHome()
		{
			// The first start's sign-in resets the saved data: the player's state is set after it.
			Do("load UI_0320_Final");
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/MapButton", "run 1");
			// On fresh data the map has only the first level's node.
			Assert.Equal(1, Commands.Find(Page + "Map/ScrollView/Nodes").transform.childCount);
			Do("tap " + Page + "Map/ScrollView/Nodes/PushMapsNode0", "run 1");
			Assert.True(Active(Page + "NormalDetailPage/Panel"));
			Assert.Equal("1", Text(Detail + "Name/Ones"));
			Assert.Equal("跑到500米", Text(Detail + "Goal/Label"));
			Assert.Equal("200", Text(Detail + "RewardList/Reward(Clone)/RewardCard(Clone)/Count"));
			int stamina = Stamina();
			Do("tap " + Detail + "StartButton");
			Assert.False(Active(Page + "NormalDetailPage/Panel"));
			Assert.True(Active(Page + "ToolBar/Panel"));
			Do("run 1");
			Assert.Equal("0", Text(Page + "ToolBar/Panel/Tools/t001/Icon/Count"));
			Do("tap " + Page + "ToolBar/Panel/StartButton", "run 1");
			Assert.Equal("sceneRoadBlock_yu_0320", Application.loadedLevelName);
			Assert.Equal(16, ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode());
			// Starting from the tool bar spends exactly one stamina and switches to game mode 16
			// and the level's own map.
			Assert.Equal(stamina - 1, Stamina());
			Assert.Equal("level_map_5001", Map());
			Do("frames 3", "tap UI Root/StartGameCountDown/StartButton", "run 5", "swipe right", "run 6");
			// The countdown start, the swipe and the further running must carry the player past 30
			// m.
			Assert.True(Player.sharedPlayer().GetTotalDist() > 30f);
			Do("tap UI Root/ResultPage/Page/ReturnButton", "run 1");
			Assert.Equal("UIMarket", Application.loadedLevelName);
			// Back home, a run started otherwise plays the normal map.
			Assert.Equal("level_map", Map());
		}

		[Fact]
		public void WithNoStaminaTheDetailPagesStartShowsTheStaminaShortageAndStartsNothing()
		{
			Do("load UI_0320_Final");
			// Subtracts the whole current stamina, so the count reaches exactly 0 before the home
			// scene reloads.
			ServiceFactory.SharedFactory.GetUserInfoService().AddStrengthCount(-Stamina(), true);
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/MapButton", "run 1", "tap " + Page + "Map/ScrollView/Nodes/PushMapsNode0", "run 1", "tap " + Detail + "StartButton");
			Assert.True(Active("UI Root/Payor/StaminaShortage"));
			Assert.True(Active(Page + "NormalDetailPage/Panel"));
			Assert.False(Active(Page + "ToolBar/Panel"));
			Do("run 1");
			// The run scene never loads and the stamina stays at 0.
			Assert.Equal("UI_0320_Final", Application.loadedLevelName);
			Assert.Equal(0, Stamina());
		}

		[Fact]
		public void AfterTheFourthMainTaskTheTasksPageLeavesNothingToCollectAndThePushMapsFourthLevelRuns()
		{
			Do("load UI_0320_Final", "add Cheats UiGuiButton", "run 1");
			for (int i = 0; i < 4; i++)
				CollectMainTask();
			Assert.Equal(4, ServiceFactory.SharedFactory.GetTaskService().GetMainTasksStep());
			Do("tap UI Root/HomePage/Home/TaskButton");
			// The next main task has not been met, so the reward button stays hidden.
			Assert.Equal("单局得到20000分", Text("UI Root/TaskPage/MainTask/Desc"));
			Assert.False(Active("UI Root/TaskPage/GetRewardButton"));
			Do("tap UI Root/TaskPage/CloseButton", "tap UI Root/HomePage/Home/MapButton", "run 1", "tap " + Page + "Map/ScrollView/Nodes/PushMapsNode3",
				"tap " + Detail + "StartButton", "tap " + Page + "ToolBar/Panel/StartButton", "run 1", "frames 3", "tap UI Root/StartGameCountDown/StartButton", "run 5");
			// The run on the fourth node must log no exception and travel more than 10 m on map
			// 5004.
			Assert.DoesNotContain("Exception", output.ToString());
			Assert.Equal("level_map_5004", Map());
			Assert.True(Player.sharedPlayer().GetTotalDist() > 10f);
		}
	}
}
