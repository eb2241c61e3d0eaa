using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	// Each test starts the engine afresh, with its own prefs folder, and runs commands as the start would.
	public abstract class GameTest : IDisposable
	{
		protected readonly StringWriter output = new StringWriter();
		protected readonly Commands commands;
		readonly string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

		protected GameTest()
		{
			Environment.SetEnvironmentVariable("GAME_PREFS_DIR", prefs);
			EngineHost.Reset();
			EventServer.Reset();
			GameServer.Reset();
			// Each test draws its levels from the same random state, whatever ran before it.
			UnityEngine.Random.InitState(0);
			// The services the factories hand out, and the statistics service's own one, are shared game state: each test starts without them.
			foreach (Type factory in new[] { typeof(ServiceFactory), typeof(JinxServiceFactory), typeof(GameStatisticsServiceImpl) })
				foreach (System.Reflection.FieldInfo f in factory.GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)) if (!f.IsLiteral) f.SetValue(null, null);
			// Nor has the event list come yet, so the home screen's poll asks for it.
			EventLocalService.netStat = false;
			Scenes.Register();
			commands = new Commands(output);
		}

		protected void Do(params string[] lines) { foreach (string line in lines) commands.Run(line); }

		// A run for a player past the newbie guide, from the game scene's start button.
		protected void StartRun()
		{
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
			Do("load JinX_0920", "frames 3", "tap UI Root/StartGameCountDown/StartButton", "run 5");
		}
		// Five cards drawn in the card shop for the cheat panel's diamonds, seeded: characters 2, 1, 1, 2 and 0, cards 0 to 4.
		protected void DrawFiveCards()
		{
			Do("load UI_0320_Final", "add Cheats UiGuiButton", "run 1", "press 加钻石", "tap UI Root/HomePage/Home/CardMarketButton");
			UnityEngine.Random.InitState(2);
			Do("tap UI Root/4-CardMarket/Page/3", "run 3");
		}
		// A card of the player page's list put in a team slot as the player does: the slot's tap, then the card's select button.
		protected void PutCardInSlot(int slot, int card)
		{
			const string Page = "UI Root/HomeAndPlayerPage/PlayerPage/";
			Do("tap " + Page + "LineUp/" + slot, "frames 2", "tap " + Page + "PlayerListPanel/ScrollView/List/Row0/" + card + "/Select", "frames 1");
		}
		// The cheat panel's main task done (the panel added) and its reward collected on the task page.
		protected void CollectMainTask()
		{
			Do("press 做主线", "tap UI Root/HomePage/Home/TaskButton", "tap UI Root/TaskPage/GetRewardButton", "tap UI Root/TaskPage/CloseButton");
		}
		protected static bool Active(string path) { return Commands.Find(path).activeInHierarchy; }
		protected static string Text(string path) { return Commands.Find(path).GetComponent<UILabel>().text; }

		public void Dispose()
		{
			EngineHost.Reset();
			if (Directory.Exists(prefs)) Directory.Delete(prefs, true);
		}
	}
}
