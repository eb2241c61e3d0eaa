using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The run, part 2: the score multiplier and the HUD that shows it, distance milestones, blood lost
	// to monsters, monsters running off along the roads, the run's figures in the tasks, the power-ups.
	public class RunScoreTests : GameTest
	{
		void RunTo(float distance)
		{
			while (Player.sharedPlayer().GetTotalDist() < distance && !Player.sharedPlayer().inDieAnimation) Do("run 0.5");
			Assert.True(Player.sharedPlayer().GetTotalDist() >= distance, "the run ended before " + distance);
		}

		float RunnerY() { return Commands.Find("Momo/Player").transform.localPosition.y; }

		[Fact]
		public void ScoreGrowsWithDistanceByTheTeamsMultiplier()
		{
			ServiceFactory.SharedFactory.GetPetDataService().UsePet(1);
			StartRun();
			Do("run 10");
			Player player = Player.sharedPlayer();
			Assert.Equal(ServiceFactory.SharedFactory.GetUserInfoService().GetBaseScoreMultiplier(), player.currentScoreMultiplier, 3);
			Assert.True(player.currentScoreMultiplier > 1f);
			Assert.InRange(player.score - player.coin * 50, (player.GetTotalDist() - 1f) * player.currentScoreMultiplier, player.GetTotalDist() * player.currentScoreMultiplier);
		}

		[Fact]
		public void HudShowsTheMultiplierAndWhatTheNextRelayMakesIt()
		{
			ServiceFactory.SharedFactory.GetPetDataService().UsePet(1);
			StartRun();
			float multiplier = Player.sharedPlayer().currentScoreMultiplier;
			Assert.Equal(string.Format("x{0:F1}", multiplier), Text("UI Root/Multiplier"));
			Assert.Equal(string.Format("{0:F1}", multiplier + Player.TEAM_SCORE_MULTIPLIER_DELTA), Text("UI Root/MultiplierDelta"));
			Assert.Equal("0", Text("UI Root/PlayingUi/KillCount/Label"));
		}

		[Fact]
		public void PassingFiveHundredMetresShowsTheMilestoneForAWhile()
		{
			StartRun();
			RunTo(500f);
			Assert.True(Active("UI Root/NewDistance/Label"));
			Assert.Equal("500m", Text("UI Root/NewDistance/Label"));
			Do("run 2.5");
			Assert.False(Active("UI Root/NewDistance/Label"));
		}

		[Fact]
		public void MonsterLeftAloneCostsBloodWhichComesBackLater()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's, with a monster in the middle lane at 80
			StartRun();
			Do("run 5");
			InGameDataManager data = Player.sharedPlayer().ingamedatamanager;
			Assert.Equal(2, data.getBlood());
			Assert.Equal("xueliang_man", Player.sharedPlayer().blood1.GetComponent<Renderer>().material.mainTexture.name);
			Assert.Equal("xueliang_buman", Player.sharedPlayer().blood2.GetComponent<Renderer>().material.mainTexture.name);
			Assert.False(Player.sharedPlayer().inDieAnimation);
			Do("run 5");
			Assert.Equal(3, data.getBlood());
		}

		[Fact]
		public void ThreeMonsterStrikesInARowEndTheRun()
		{
			Random.InitState(72); // the road's first pattern is lv_b2's: past its obstacle at 40, monsters in the right lane from 130
			StartRun();
			RunTo(50f);
			Do("swipe right", "run 8");
			Assert.DoesNotContain("Exception", output.ToString());
			Assert.Equal(0, Player.sharedPlayer().ingamedatamanager.getBlood());
			Assert.True(Player.sharedPlayer().inDieAnimation);
			Do("run 4");
			Assert.True(Active("UI Root/ResultPage/Page"));
		}

		[Fact]
		public void EnergyAndTheJumpPadOnTheRoadTakeEffect()
		{
			Random.InitState(72); // lv_b2's right lane past its obstacle at 40: energy at 60, a jump pad at 75
			StartRun();
			RunTo(50f);
			Do("swipe right");
			RunTo(70f);
			Assert.Equal(Player.sharedPlayer().ingamedatamanager.singeEnergy, Player.sharedPlayer().ingamedatamanager.getEnergy());
			Assert.Equal(0.05f, Commands.Find("UI Root/PlayingUi/Energy").GetComponent<UISlider>().value, 3);
			RunTo(95f);
			Assert.True(RunnerY() > 5f);
			RunTo(130f);
			Assert.Equal(1f, RunnerY(), 3);
		}

		[Fact]
		public void MonstersLeftAloneRunOnAlongTheRoadsWithoutFault()
		{
			Random.InitState(1); // lv_b1's monsters run off ahead of the runner, one on each road
			StartRun();
			Do("run 25");
			Assert.DoesNotContain("Exception", output.ToString());
			Assert.True(Player.sharedPlayer().GetTotalDist() > 450f);
		}

		[Fact]
		public void EightHundredMetresCompleteTheMainTaskToRunFiveHundred()
		{
			Random.InitState(1); // lv_b1, lv_c1, lv_a2: a runner kept in the middle lane passes 800
			StartRun();
			RunTo(800f);
			ITaskService tasks = ServiceFactory.SharedFactory.GetTaskService();
			Assert.Equal(500, tasks.GetTaskProgressCurrentCount(5001));
			Assert.True(tasks.GetTaskIsComplete(5001));
		}

		[Fact]
		public void JumpingOverAnObstacleCountsForTheMainTaskToJumpOverFive()
		{
			Random.InitState(1); // lv_b1's accelerator in the left lane rushes the runner past 500 m: the first main task, whose reward moves it on to 5002, jump over five obstacles
			StartRun();
			Do("swipe left", "run 12", "load UI_0320_Final", "tap UI Root/HomePage/Home/TaskButton", "tap UI Root/TaskPage/GetRewardButton");
			ITaskService tasks = ServiceFactory.SharedFactory.GetTaskService();
			StartRun();
			Do("swipe right", "run 0.45", "swipe up", "run 1.5"); // the jump's peak over the right lane's obstacle at 40
			Assert.False(Player.sharedPlayer().inDieAnimation);
			Assert.Equal(1, tasks.GetTaskProgressCurrentCount(5002));
		}
	}
}
