/*
 * Calls the game services directly instead of going through the UI. It covers the level sequence,
 * main and disposable task progress, and the round statistics sent on quit. Only the statistics
 * test drives a scene, and it searches the captured output for the analytics calls.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
	// The services as the factories hand them out, on the data in src/Resources.
	public class ServicesTests : GameTest
	{
		static ITailService Tails => ServiceFactory.SharedFactory.GetTailService();
		static ITaskService Tasks => ServiceFactory.SharedFactory.GetTaskService();
		static INewbieGuideService Guide => JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService();

		[Fact]
		public void LevelSequenceStartsAtTheGuideLevelAndGoesOnToTheNextGroup()
		{
			LevelManager levels = ServiceFactory.SharedFactory.GetLevelManager();
			levels.LoadLevelMapData();
			// With the guide on, loading starts at the guide level, whose "_f" data holds 8 nodes.
			Assert.Equal("lv_guide", levels.GetCurrentLevel());
			Assert.Equal(8, levels.GetCurrentLevelData("_f").levelNodeList.Count);
			levels.GotoNextLevel();
			Assert.Equal("lv_guide", levels.GetLastLevel());
			// Either of the two b levels may follow the guide, so the check accepts both.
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
			Task task = Tasks.GetCurrentMainTask();
			// Score does not count toward the meters target: 300 m leaves the task incomplete, and
			// 200 more reach 500.
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_SCORE, 900);
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_GAME_METERS, 300);
			Assert.False(Tasks.GetTaskIsComplete(task.id));
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_GAME_METERS, 200);
			Assert.True(Tasks.GetTaskIsComplete(task.id));
			Tasks.AddActiveTask(new List<int> { 201 });
			// Task 201 counts score, so the 900 shows as its progress.
			Tasks.OnKPIChanged(TaskService.TARGET_TYPE_SCORE, 900);
			Assert.Equal(900, Tasks.GetTaskProgressCurrentCount(201));
			Tasks.ResetDisposableTasks();
			// Resetting brings task 201 back to 0 but leaves the main task's 500.
			Assert.Equal(new[] { 0, 500 }, new[] { Tasks.GetTaskProgressCurrentCount(201), Tasks.GetTaskProgressCurrentCount(task.id) });
			Tasks.SetMainTasksStep(Tasks.GetTargetMainTaskStepById(5003));
			// Once the main step is set to task 5003, buying tail 1 completes it.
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
			Assert.Matches("DATA_TIME_KEY=[^}]*,3,0,0,}", log); // no start button: the start way is its unset 3
		}
	}
}
