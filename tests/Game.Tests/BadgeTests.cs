/*
 * Drives the home screen's task and badge pages and checks the text, sprites and service state
 * they leave behind. Each test starts from the home scene and taps its way to a page. It then
 * asserts on objects found by their hierarchy paths, so the path constants must follow the scene
 * layout.
 */
using Host;
using Xunit;

namespace Game.Tests
{
	public class BadgeTests : GameTest
	{
		const string Tasks = "UI Root/TaskPage/", Badges = "UI Root/BadgePage/BadgePageContainerNew(Clone)/ChallangeTask/";


		[Fact]
		public void CollectingTheCompleteMainTasksRewardPaysItAndShowsTheNextMainTask()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/TaskButton");
			Assert.Equal("跑到500米", Text(Tasks + "MainTask/Desc"));
			Assert.Equal("0/500", Text(Tasks + "MainTask/Progress"));
			Assert.False(Commands.Find(Tasks + "GetRewardButton").activeSelf);
			StartRun();
			// The run of 27 carries the player past the first main task's 500 m target. The home
			// scene is loaded again before the task page is opened to read the new progress.
			Do("run 27", "load UI_0320_Final", "tap UI Root/HomePage/Home/TaskButton"); // past 500 m in the middle lane
			Assert.Equal("500/500", Text(Tasks + "MainTask/Progress"));
			Do("tap " + Tasks + "GetRewardButton");
			// Collecting the reward brings the coin label to 200, and the next main task takes the
			// finished task's place with its reward button hidden.
			Assert.Equal("200", Text("UI Root/TopBar/Coin"));
			Assert.Equal("跳过5个障碍", Text(Tasks + "MainTask/Desc"));
			Assert.False(Commands.Find(Tasks + "GetRewardButton").activeSelf);
		}
	
		[Fact]
		public void TheBadgePageShowsTheLevelItsTasksAndBallsAndTheChallengeSpendsABallAndStartsTheChallengeRun()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/BadgeButton", "run 1");
			Assert.Equal("huizhang_1", Commands.Find(Badges + "Player/Badge").GetComponent<UISprite>().spriteName);
			Assert.Equal("跑到1000米", Text(Badges + "Tasks/Rows/ActiveBadgeTaskRow(Clone)/Item/Desc"));
			Assert.Equal("吃到3个道具", Text(Badges + "Tasks/Rows/NormalBadgeTaskRow(Clone)/Item/Desc"));
			// A new badge task starts with both balls full.
			Assert.Equal(1f, Commands.Find(Badges + "Tasks/Rows/ActiveBadgeTaskRow(Clone)/Item/3-ChallangeMessage/Balls").transform.GetChild(1).GetChild(2).GetComponent<IconCutOffBlendModifier>().alpha);
			Do("tap " + Badges + "Tasks/Rows/ActiveBadgeTaskRow(Clone)/Item/2-GoToChallange/Button", "run 1");
			// Tapping the challenge spends one of the two full balls, leaving 1. It also switches
			// the game mode before the run scene loads.
			Assert.Equal(1, UserInfoService.SharedUserInfoService.GetChallangeBallCount());
			Assert.Equal(GameMode.CHALLANGE, ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode());
			Assert.Equal("sceneRoadBlock_yu_0320", UnityEngine.Application.loadedLevelName);
		}

		[Fact]
		public void TheBadgesBonusCountsInTheRunsMultiplier()
		{
			// The cheat button is added and given a frame to run before the press raises the
			// badge.
			Do("load UI_0320_Final", "add Cheats UiGuiButton", "run 1", "press 升徽章");
			StartRun();
			Assert.Equal(1.2f, Player.sharedPlayer().currentScoreMultiplier, 3); // the silver badge's 0.2
		}
	}
}
