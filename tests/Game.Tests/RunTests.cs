using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The run in the game scene, for a player past the newbie guide: start button, roads, swipes and keys, coins, the
	// obstacle each level sets in the right lane, a gap, the result page and the best score, restart and return, the magnet, the accelerator, a monster,
	// the equipped pet, a monster running off, the character model, a diamond.
	public class RunTests : GameTest
	{
		Vector3 PlayerAt() { return (Vector3)Commands.Get("Momo/Player:Transform.localPosition"); }

		string Label(string path) { return Commands.Find(path).GetComponent<UILabel>().text; }

		[Fact]
		public void StartedRunFollowsGeneratedRoadsAndReturnsPassedOnesToThePool()
		{
			StartRun();
			Assert.False(Commands.Find("UI Root/LoadingCover/Cover").activeSelf);
			Assert.False(Commands.Find("UI Root/StartGameCountDown/StartButton").activeSelf);
			float distance = Player.sharedPlayer().GetTotalDist();
			float ahead = Player.sharedPlayer().roadFollower.pathAhead.transform.parent.position.z;
			Do("run 15");
			Assert.True(Player.sharedPlayer().GetTotalDist() > distance + 150f);
			Assert.True(Commands.Find("Momo").transform.position.z > 150f);
			Assert.True(Player.sharedPlayer().roadFollower.pathAhead.transform.parent.position.z > ahead);
			// The first road, left behind, is parked under the pool's sleep object.
			Assert.Contains(ObjectPool.DefaultObjectPool.GetSleepObject().transform.Cast<Transform>(), t => t.name == "road-vvv");
		}

		[Fact]
		public void SwipeLeftMovesTheRunnerOneLaneLeft()
		{
			StartRun();
			Do("swipe left", "run 1");
			Assert.Equal(-Player.WIDTH, PlayerAt().x, 3);
		}

		[Fact]
		public void SwipeUpJumpsAndLandsAgain()
		{
			StartRun();
			Do("swipe up", "frames 10");
			Assert.True(PlayerAt().y > 3f);
			Do("run 2");
			Assert.Equal(1f, PlayerAt().y, 3);
		}

		[Fact]
		public void JumpOverTheStartOfTheNextRoadGoesOnAlongIt()
		{
			StartRun(); // the start's road ends at 115
			Do("run 4.75", "swipe up", "run 2"); // in the air from 105 to 135
			Assert.Equal("road-straight", Player.sharedPlayer().roadFollower.pathScript.transform.parent.name);
		}

		[Fact]
		public void SideWallKeepsADivingRunnerOnTheRoad()
		{
			StartRun();
			Do("swipe right", "run 0.5", "swipe down", "run 0.2", "swipe right", "run 0.3");
			Assert.Equal(3f, PlayerAt().x, 3);
		}

		[Fact]
		public void DownKeyDivesAndTheRunnerComesBack()
		{
			StartRun();
			Do("key down", "frames 10");
			Assert.True(PlayerAt().y < Player.HEIGHT_DOWN);
			Do("run 2");
			Assert.Equal(1f, PlayerAt().y, 3);
		}

		[Fact]
		public void SwipeTowardTheSideWallLeavesTheLane()
		{
			StartRun();
			Do("swipe left", "run 1", "swipe left", "run 1");
			Assert.Equal(-Player.WIDTH, PlayerAt().x, 3);
			Assert.Contains("SideWall", output.ToString());
		}

		[Fact]
		public void RunnerPicksUpTheCoinsInItsLaneAndTheScoreLabelCountsThem()
		{
			StartRun();
			Do("run 10");
			Assert.True(Player.sharedPlayer().coin > 0);
			Assert.True(Player.sharedPlayer().score > 0);
			Assert.Equal(string.Format("{0:#,0}", (int)Player.lastFrameScore), Label("UI Root/Score")); // the label shows the score as the frame began
		}

		[Fact]
		public void RunningIntoAnObstacleEndsTheRunAndTheResultPageShowsItsFiguresAndTheBestScoreAndTheWalletGetsTheCoins()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's: the magnet and its coins, then the next road's obstacle in the right lane
			StartRun();
			Do("run 3", "swipe right", "run 5");
			Player player = Player.sharedPlayer();
			Assert.True(player.inDieAnimation);
			float distance = player.GetTotalDist();
			Assert.False(Commands.Find("UI Root/ResultPage/Page").activeSelf);
			Do("run 7"); // the page's score counts up for 4 s
			Assert.Equal(distance, player.GetTotalDist());
			Assert.True(Commands.Find("UI Root/ResultPage/Page").activeSelf);
			int score = (int)player.score;
			Assert.True(player.coin > 0);
			Assert.True(score >= 600, "" + score);
			Assert.Equal("得分:" + score, Label("UI Root/ResultPage/Page/Score"));
			Assert.Equal("" + (int)distance, Label("UI Root/ResultPage/Page/Distance"));
			Assert.Equal("" + player.coin, Label("UI Root/ResultPage/Page/Coins"));
			Assert.Equal(player.coin, ServiceFactory.SharedFactory.GetUserInfoService().GetCoinCount());
			Assert.Equal(score, PreviewLabs.PlayerPrefs.GetInt("GAME_DATA_BESTSCORE"));
			Assert.Equal(score, ServiceFactory.SharedFactory.GetUserInfoService().GetMaxScore(0));
			Assert.Equal("" + score, Label("UI Root/ResultPage/Page/BestScore"));
			// A lower score next run leaves the best as it is.
			Do("tap UI Root/ResultPage/Page/RestartButton", "run 5", "swipe right", "run 6");
			Assert.True(Player.sharedPlayer().score < score);
			Assert.Equal("" + score, Label("UI Root/ResultPage/Page/BestScore"));
		}

		[Fact]
		public void RunningOntoAGapDropsTheRunnerToItsDeath()
		{
			Random.InitState(6); // the road's first pattern is lv_a2's, with a gap in the left lane at 70
			StartRun();
			Do("swipe left", "run 3.5");
			Assert.True(Player.sharedPlayer().fallDie);
			Assert.True(PlayerAt().y < -6f);
			Assert.True(Player.sharedPlayer().inDieAnimation);
		}

		[Fact]
		public void RestartStartsANewRunAndReturnGoesToTheHomeScreen()
		{
			StartRun();
			Do("swipe right", "run 4", "tap UI Root/ResultPage/Page/RestartButton", "run 5");
			Assert.False(Commands.Find("UI Root/StartGameCountDown/StartButton").activeSelf);
			Assert.False(Commands.Find("UI Root/ResultPage/Page").activeSelf);
			Assert.True(Player.sharedPlayer().GetTotalDist() > 5f);
			Do("swipe right", "run 4");
			int coins = ServiceFactory.SharedFactory.GetUserInfoService().GetCoinCount();
			Do("tap UI Root/ResultPage/Page/ReturnButton", "run 1");
			Assert.Equal("UIMarket", Application.loadedLevelName);
			Assert.Equal("" + coins, Label("UI Root/TopBar/Coin"));
		}

		[Fact]
		public void RestartAfterARunIntoTheLevelMapsLaterGroupsDrawsTheFirstGroupAgain()
		{
			Random.InitState(2); // the run ends in lv_c1 (big group 2, one sub group); the restart draws sub group 1 of big group 1
			StartRun();
			Do("run 25", "swipe right", "run 0.5", "swipe right", "run 12");
			Assert.Equal("lv_c1", Player.sharedPlayer().levelManager.GetCurrentLevel());
			Do("tap UI Root/ResultPage/Page/RestartButton", "run 6");
			Assert.DoesNotContain("Exception", output.ToString());
			Assert.True(Player.sharedPlayer().GetTotalDist() > 5f);
		}

		[Fact]
		public void MagnetOnTheRoadPullsInTheCoinsOfTheOtherLanesWhileItLasts()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's: the magnet, coins in the middle lane, in the left, in the middle
			StartRun();
			Assert.True(Player.sharedPlayer().magnetBuff);
			Do("run 3");
			Assert.Equal(0f, PlayerAt().x, 3);
			Assert.Equal(12, Player.sharedPlayer().coin);
			Do("swipe left", "run 5"); // past the next road's magnet
			Assert.False(Player.sharedPlayer().magnetBuff);
			Assert.False(Commands.Find("Momo/Player/MagnetTrigger").GetComponent<BoxCollider>().enabled);
		}

		[Fact]
		public void AcceleratorOnTheRoadRushesTheRunnerOnForTheRushDistance()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's, with an accelerator in the left lane
			StartRun();
			Do("swipe left", "run 3");
			Assert.Equal(25f * Player.rushSpeedFactor, Player.sharedPlayer().roadFollower.speed);
			float rushStart = Player.sharedPlayer().GetTotalDist();
			Do("swipe right", "run 6"); // out of the lane of the next road's accelerator
			Assert.Equal(25f * Player.rushSpeedFactor, Player.sharedPlayer().roadFollower.speed);
			Do("run 4");
			Assert.Equal(25f, Player.sharedPlayer().roadFollower.speed);
			Assert.True(Player.sharedPlayer().GetTotalDist() > rushStart + 450f);
		}

		[Fact]
		public void JumpingAtAMonsterKillsItAndCountsTheKill()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's, with a monster in the middle lane at 80
			StartRun();
			Do("run 2", "swipe up", "run 2");
			Assert.Equal(MonsterState.DIEBACK, Object.FindObjectsOfType<Monster>().OrderBy(m => m.transform.position.z).First().mosterState);
			Assert.Equal(1, Player.sharedPlayer().ingamedatamanager.getKilledMonsterCount());
			Assert.Equal(1, PreviewLabs.PlayerPrefs.GetInt("GAME_DATA_BESTKILLCOUNT"));
			Assert.False(Player.sharedPlayer().inDieAnimation);
		}

		[Fact]
		public void EquippedPetRidesWithTheRunnerThenTrailsItAcrossLanes()
		{
			ServiceFactory.SharedFactory.GetPetDataService().UsePet(1);
			StartRun();
			Transform pet = Commands.Find("Momo/petContainer").transform;
			Assert.Equal("pet1(Clone)", pet.GetChild(0).name);
			Do("swipe left", "run 0.2");
			Assert.InRange(pet.localPosition.x, PlayerAt().x + 0.5f, -0.5f);
			Do("run 1");
			Assert.Equal(PlayerAt().x, pet.localPosition.x, 1);
		}

		[Fact]
		public void MonsterRunsOffAlongTheRoadWhenTheRunnerNears()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's, with a monster in the middle lane at 80
			StartRun();
			Monster monster = Object.FindObjectsOfType<Monster>().OrderBy(m => m.transform.position.z).First();
			Do("run 1");
			Assert.Equal(80f, monster.transform.position.z, 1); // waits where the level sets it
			Do("run 2"); // the runner within 30 of it: it runs off along the road at half the runner's speed
			Assert.True(monster.transform.position.z > 90f);
			Assert.True(monster.transform.position.z > Player.sharedPlayer().transform.position.z);
		}

		[Fact]
		public void RunnerWearsTheFirstCharacterModel()
		{
			StartRun();
			Transform role = Commands.Find("Momo/Player/Model/Character").transform.GetChild(0);
			Assert.Equal("InGameCharacters/character18", role.name);
			Assert.False(role.GetChild(2).gameObject.activeSelf);
		}

		[Fact]
		public void DiamondInTheLaneIsPickedUpAndCounted()
		{
			Random.InitState(1); // the road's first pattern is lv_b1's, with a diamond in the left lane at 30
			int diamonds = Player.diamondGetInGame;
			StartRun();
			Do("swipe left", "run 1");
			Assert.Equal(diamonds + 1, Player.diamondGetInGame);
		}
	}
}
