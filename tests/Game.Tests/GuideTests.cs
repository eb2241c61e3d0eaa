using System;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The newbie guide of a fresh player (no prefs: guide 0, first level lv_guide) in the game scene: the guide level's
	// triggers show each step and stop the runner, and only the swipe the step asks for moves it on; the level after the guide's.
	public class GuideTests : GameTest
	{
		readonly INewbieGuideService guide = JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService();

		new void StartRun() { Do("load JinX_0920", "frames 3", "tap UI Root/StartGameCountDown/StartButton"); }

		Vector3 RunnerAt() { return Commands.Find("Momo/Player").transform.position; }

		[Fact]
		public void GuideStepAdvancesOnTheRightSwipeOnly()
		{
			StartRun();
			Do("run 8");
			// Step 3 asks for a left swipe: its hint shows and the runner waits at the stop trigger.
			Assert.Equal(3, guide.GetGuideStep());
			Assert.True(Commands.Find("UI Root/NewbieGuide/Hints/Left").activeSelf);
			Assert.Equal("左滑攻击", Commands.Find("UI Root/NewbieGuide/Hints/Left/Label").GetComponent<UILabel>().text);
			float z = RunnerAt().z;
			Do("swipe right", "run 1");
			Assert.Equal(3, guide.GetGuideStep());
			Assert.Equal(z, RunnerAt().z, 3);
			Assert.Equal(0f, RunnerAt().x, 3);
			Do("swipe left", "run 1");
			Assert.Equal(4, guide.GetGuideStep());
			Assert.False(Commands.Find("UI Root/NewbieGuide/Hints/Left").activeSelf);
			Assert.Equal(-Player.WIDTH, RunnerAt().x, 3);
			Assert.True(RunnerAt().z > z + 10f);
		}

		[Fact]
		public void FreshPlayerCompletesTheGuideAndThenControlsTheRunner()
		{
			string[] inputs = { "LeftSlice", "RightSlice", "UpSlice", "DownSlice" }, swipes = { "left", "right", "up", "down" };
			UnityEngine.Random.InitState(2); // lv_guide (big group 0), then big group 1's sub group g_a from its start
			StartRun();
			int swiped = 0;
			for (int i = 0; i < 80 && guide.GetGuideIndex() != -1; i++)
			{
				Do("run 1");
				int s = guide.GetGuideIndex() == -1 ? -1 : Array.IndexOf(inputs, guide.GetGuideStepData().inputName);
				if (s >= 0) { Do("swipe " + swipes[s]); swiped++; }
			}
			Assert.Equal(16, swiped);
			Assert.Equal(-1, guide.GetGuideIndex());
			Assert.True(guide.IsGuideOccured(0));
			Assert.Equal(36, guide.GetStepCountOfGuideIndex(0));
			Do("run 2");
			Assert.True(PreviewLabs.PlayerPrefs.GetBool("UPDATE_COMPLETE_NEWBIE_GUIDE_OVER_KEY"));
			Assert.True(Player.sharedPlayer().isControl);
			float x = RunnerAt().x;
			Do("swipe right", "run 1");
			Assert.Equal(x + Player.WIDTH, RunnerAt().x, 3);
			for (int i = 0; i < 20 && Player.sharedPlayer().levelManager.GetCurrentLevel() == "lv_guide"; i++) Do("run 1");
			Assert.Equal("lv_a1", Player.sharedPlayer().levelManager.GetCurrentLevel());
		}
	}
}
