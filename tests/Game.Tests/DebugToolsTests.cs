/*
 * Tests drive the game through GameTest's text commands: they load a scene, add a debug component,
 * run time, press the component's GUI buttons, type, and tap or swipe on UI paths. They then check
 * label text, the services' state, the loaded level name or the console text captured in output.
 * The restore tests end one start with EngineHost.Reset and load the scene again to stand for the
 * next start. Sent pulls the round statistics figures out of that captured text for the last test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The debug tools a developer drops in a scene, pressed through their GUI buttons, and the statistics the game sends.
	public class DebugToolsTests : GameTest
	{
		[Fact]
		public void TheCheatPanelsButtonsAddDiamondsRaiseTheBadgeAndStartThePushMapLevelTyped()
		{
			Do("load UI_0320_Final", "add Cheats UiGuiButton", "run 1", "press 加钻石");
			Assert.Equal("100000", Text("UI Root/TopBar/Diamond"));
			Do("press 升徽章");
			Assert.Equal(2, ServiceFactory.SharedFactory.GetBadgeService().GetBadgeLevel());
			// The typed 5002 is what the push map button uses: the task step, game mode 16 and the
			// road block scene checked next all follow from it.
			Do("type 5002", "press 进推图地图", "run 1");
			ITaskService tasks = ServiceFactory.SharedFactory.GetTaskService();
			Assert.Equal(tasks.GetTargetMainTaskStepById(5002), tasks.GetMainTasksStep());
			Assert.Equal(16, ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode());
			Assert.Equal("sceneRoadBlock_yu_0320", Application.loadedLevelName);
		}

		[Fact]
		public void RestoringTheSaveBringsBackItsCoinsAtTheNextStart()
		{
			Do("load UI_0320_Final", "add Cheats UiGuiButton", "run 1");
			CollectMainTask();
			Do("add Tools CheckAutoOperrate", "run 1"); // the first save: 200 coins
			CollectMainTask();
			// The coins are 500 now and 200 after restoring, so only the coins earned after the
			// save are lost.
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
			Do("press 回档");
			// Restoring ends the app, so its effect is checked only after the engine reset and a
			// fresh load.
			Assert.Contains("Application.Quit", output.ToString());
			UnityEngine.EngineHost.Reset(); // the next start
			Do("load UI_0320_Final", "run 1");
			Assert.Equal("200", Text("UI Root/TopBar/Coin"));
		}

		[Fact]
		public void RestoringWithNoSaveMadeLeavesTheGameAsItWas()
		{
			Do("load UI_0320_Final", "add Cheats UiGuiButton", "run 1");
			CollectMainTask();
			// No save was made here, yet the 200 coins of the one collected task are still there
			// at the next start.
			Do("press 回档");
			UnityEngine.EngineHost.Reset(); // the next start
			Do("load UI_0320_Final", "run 1");
			Assert.Equal("200", Text("UI Root/TopBar/Coin"));
		}

		[Fact]
		public void TheIntegrityChecksButtonLogsTheEmptyIntervalsOfALevelInTheScene()
		{
			Do("load JinX_0920", "add lv_b1 ObstacleSorter", "add Tools IntegrityCheckUI", "frames 2", "press check");
			Assert.Contains("Error: interval 0 of lv_b1 (GameObject) is empty!!!", output.ToString());
		}

		[Fact]
		public void TheFlurryLineCarriesTheKeysAndValuesTheGamePutInTheMap()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/TailButton");
			// The pattern fixes the map's first three keys in that order and that Version follows
			// them. TimeStamp and OpenId may hold any text without a comma, and the push map step
			// of a fresh start is 1.
			Assert.Matches("LogEvent\\(\"TAIL_FLURRY_AGENT_OPEN_TAIL_PAGE\", java.util.HashMap\\{TimeStamp=[^,]+, OpenId=[^,]+, PUSH_MAP_PROCESS_STEP=1, Version=", output.ToString());
		}

		[Fact]
		public void GivePrizeToolPassesOnTheGamesData()
		{
			Do("load UI_0320_Final", "add Tools GivePrizeTest", "run 1");
			// The tool's call chain raised nothing, and the card's three stars and the tail's
			// level 2 show that its data arrived.
			Assert.DoesNotContain("Exception", output.ToString());
			Assert.Equal(3, ServiceFactory.SharedFactory.GetCardService().GetCard(0).topStar);
			Assert.Equal(2, ServiceFactory.SharedFactory.GetTailService().GetTail(0).level);
		}

		[Fact]
		public void TheRoundsStatisticsCarryTheHomeTimeAndTheMonstersMetAndKilled()
		{
			Do("load UI_0320_Final", "run 1");
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
			System.Threading.Thread.Sleep(1000); // the home time is the clock's
			UnityEngine.Random.InitState(1); // the road's first pattern is lv_b1's: three monsters, one in the middle lane at 80
			Do("load JinX_0920", "frames 3", "tap UI Root/StartGameCountDown/StartButton", "run 7", "swipe up", "run 2", "swipe right", "run 10");
			string[] time = Sent("TIME"), operate = Sent("OPERATE");
			// The home time is whole seconds, so the one second sleep gives at least 1.
			Assert.True(int.Parse(time[0]) >= 1);
			Assert.Equal("0", time[6]); // started by the start button
			Assert.Equal(new[] { "1", "2", "0", "0", "1", "0" }, operate.Skip(2).Take(6)); // killed, survived, the kill on a jump
		}

		// The nine figures of the round's statistics line that Flurry sent.
		string[] Sent(string kind)
		{
			string key = "CURRENT_GAME_ROUND_STATISTICS_DATA_" + kind + "_KEY=";
			// First throws InvalidOperationException when no Android line carries the key, which
			// fails the test.
			string line = output.ToString().Split(Environment.NewLine).First(l => l.StartsWith("[Android]") && l.Contains(key));
			// The figures are the text from the key to the first closing brace, split on commas.
			string[] values = line.Substring(line.IndexOf(key) + key.Length).Split('}')[0].Split(',');
			// The last figure is dropped and the nine before it are kept. With twelve figures that
			// is indices 2 to 10. With fewer than ten, Skip of a negative count skips none, so the
			// first nine are kept.
			return values.Skip(values.Length - 10).Take(9).ToArray();
		}
	}
}
