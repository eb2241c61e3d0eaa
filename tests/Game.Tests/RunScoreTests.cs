using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The run, part 2: the score multiplier and the HUD that shows it, distance milestones, the best score, blood lost
	// to monsters, monsters running off along the roads, the run's figures in the tasks, the power-ups.
	public class RunScoreTests : GameTest
	{
		void StartRun()
		{
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
			Do("load JinX_0920", "frames 3", "tap UI Root/StartGameCountDown/StartButton", "run 5");
		}

		void RunTo(float distance) { while (Player.sharedPlayer().GetTotalDist() < distance) Do("run 0.5"); }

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
		public void RunsEndSavesTheBestScoreAndTheResultPageShowsIt()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's: the magnet and its coins, then the next road's obstacle in the right lane
			StartRun();
			Do("run 3", "swipe right", "run 8");
			int score = (int)Player.sharedPlayer().score;
			Assert.True(score >= 600, "" + score);
			Assert.Equal(score, PreviewLabs.PlayerPrefs.GetInt("GAME_DATA_BESTSCORE"));
			Assert.Equal(score, ServiceFactory.SharedFactory.GetUserInfoService().GetMaxScore(0));
			Assert.Equal("" + score, Text("UI Root/ResultPage/Page/BestScore"));
			// A lower score next run leaves the best as it is.
			Do("tap UI Root/ResultPage/Page/RestartButton", "run 5", "swipe right", "run 6");
			Assert.True(Player.sharedPlayer().score < score);
			Assert.Equal("" + score, Text("UI Root/ResultPage/Page/BestScore"));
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
			Random.InitState(1); // lv_b1's monster in the middle lane at 544, then lv_c1's pattern from 580: monsters in the left lane at 20, 30, 40
			StartRun();
			RunTo(585f);
			Do("swipe left", "run 3"); // the lane change strikes the first of the three; the others strike the runner
			Assert.DoesNotContain("Exception", output.ToString());
			Assert.Equal(0, Player.sharedPlayer().ingamedatamanager.getBlood());
			Assert.True(Player.sharedPlayer().inDieAnimation);
			Do("run 4");
			Assert.True(Active("UI Root/ResultPage/Page"));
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
			StartRun();
			RunTo(800f);
			ITaskService tasks = ServiceFactory.SharedFactory.GetTaskService();
			Assert.Equal(500, tasks.GetTaskProgressCurrentCount(5001));
			Assert.True(tasks.GetTaskIsComplete(5001));
		}
	

		[Fact]
		public void EnergyOnTheRoadFillsTheHudsEnergyBar()
		{
			Random.InitState(1); // lv_c1's pattern from 580 on: energy in the middle lane at 20
			StartRun();
			RunTo(610f);
			Assert.Equal(Player.sharedPlayer().ingamedatamanager.singeEnergy, Player.sharedPlayer().ingamedatamanager.getEnergy());
			Assert.Equal(0.05f, Commands.Find("UI Root/PlayingUi/Energy").GetComponent<UISlider>().value, 3);
		}

		[Fact]
		public void JumpPadLaunchesTheRunnerHighAndItLandsAgain()
		{
			Random.InitState(1); // lv_c1's pattern from 580 on: a jump pad in the middle lane at 60
			StartRun();
			RunTo(650f);
			Assert.True(RunnerY() > 5f);
			Do("run 2");
			Assert.Equal(1f, RunnerY(), 3);
			Assert.False(Player.sharedPlayer().inDieAnimation);
		}
	

		[Fact]
		public void EnlargeOnTheRoadLetsTheRunnerKnockTheObstacleAway()
		{
			Random.InitState(1); // lv_c1's pattern from 580 on: the enlarge tool in the right lane at 10, its obstacle at 40
			StartRun();
			RunTo(570f);
			Do("swipe right");
			RunTo(595f);
			Assert.True(Player.sharedPlayer().enlargeInvincible);
			GameObject obstacle = Object.FindObjectsOfType<Demise>().Select(d => d.gameObject).Single(o => o.transform.position.x > 2f && o.transform.position.z > 610f && o.transform.position.z < 630f);
			RunTo(640f);
			Assert.True(!obstacle.activeSelf || obstacle.transform.position.y > 4f);
			Assert.False(Player.sharedPlayer().inDieAnimation);
		}

		[Fact]
		public void DoubleCoinOnTheRoadCountsEachCoinTwiceWhileItLasts()
		{
			Random.InitState(1); // lv_c1's pattern from 580 on: the double coin in the right lane at 20, four coins from 28 to 37
			StartRun();
			RunTo(570f);
			Do("swipe right");
			RunTo(603f);
			Player player = Player.sharedPlayer();
			Assert.Equal(2, player.coinMultiplier);
			int coins = player.coin;
			RunTo(620f);
			Assert.Equal(coins + 8, player.coin);
			Do("run 6");
			Assert.Equal(1, player.coinMultiplier);
		}
	}
}
