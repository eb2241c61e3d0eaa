using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The run's special sections, met in the levels of the level map's last big group (after three levels of the others,
	// run in the middle lane): a split road's branch, fever, glide zones, falling and shaking roads, lane freezing, the team relay, the boss.
	public class RunSpecialTests : GameTest
	{
		void StartRun(int seed)
		{
			Random.InitState(seed);
			StartRun();
		}

		Vector3 MomoAt() { return Commands.Find("Momo").transform.position; }

		[Fact]
		public void FeverGateTakesTheRunToTheFeverRoadsAndBackAfterTheFeverTime()
		{
			StartRun(6); // lv_s1 after lv_a2, lv_c1 and lv_a1: the fever gate in its first road
			Do("run 63.5");
			Player player = Player.sharedPlayer();
			Assert.True(player.isFever);
			Assert.Equal(4000f, MomoAt().x, 1);
			Assert.Equal("fever_road_1", player.levelManager.GetCurrentLevel());
			float distance = player.GetTotalDist();
			Do("run 12");
			Assert.False(player.isFever);
			Assert.Equal(0f, MomoAt().x, 1);
			Assert.True(player.GetTotalDist() > distance + 30f);
			Assert.False(player.inDieAnimation);
		}

		[Fact]
		public void GlideZoneTakesNoSwipeUntilItsEnd()
		{
			StartRun(0); // lv_s2 after lv_a2, lv_b2, lv_c1 and lv_a1: an up glide zone from 10 to 40 of its first road, a down one from 55 to 85
			Do("run 62", "swipe left", "run 0.5");
			Player player = Player.sharedPlayer();
			Assert.True(player.upFactorSwitch);
			Assert.Equal(0f, player.transform.localPosition.x, 3);
			Do("run 1.5", "swipe down", "run 0.5");
			Assert.True(player.downFactorSwitch);
			Assert.Equal(1f, player.transform.localPosition.y, 3);
			Do("run 1.5", "swipe left", "run 0.5");
			Assert.False(player.downFactorSwitch);
			Assert.Equal(1f, player.transform.localPosition.y, 3);
			Assert.Equal(-Player.WIDTH, player.transform.localPosition.x, 3);
		}

		[Fact]
		public void FallingAndShakingRoadsShakeAsTheRunnerNears()
		{
			StartRun(0); // lv_s2: a falling road section at 100, a shaking one at 185
			Do("run 62.5");
			RoadFallDown fall = Object.FindObjectsOfType<RoadFallDown>().Single();
			RoadShakeDown shake = Object.FindObjectsOfType<RoadShakeDown>().Single();
			Assert.True(fall.transform.GetChild(2).gameObject.activeSelf);
			Assert.True(fall.transform.GetChild(1).GetChild(0).localPosition.y < 0f);
			Assert.False(shake.transform.GetChild(2).gameObject.activeSelf);
			Assert.Equal(Vector3.zero, shake.transform.GetChild(1).GetChild(0).localPosition);
			Do("run 5");
			Assert.True(shake.transform.GetChild(2).gameObject.activeSelf);
			Assert.True(shake.transform.GetChild(1).GetChild(0).localPosition.x < 0f);
			Assert.False(fall.transform.GetChild(2).gameObject.activeSelf);
		}

		[Fact]
		public void FreezerStopsLaneChangesUntilTheDefreezer()
		{
			StartRun(0); // lv_s2: the freezer at 150, the defreezer at 200 of its second road
			Do("run 70", "key left", "run 0.5"); // past the glide zones, where the input takes no lane change
			Player player = Player.sharedPlayer();
			Assert.True(player.isFreezeLeftRight());
			Assert.Equal(0f, player.transform.localPosition.x, 3);
			Do("run 1.5", "key left", "run 0.5");
			Assert.False(player.isFreezeLeftRight());
			Assert.Equal(-Player.WIDTH, player.transform.localPosition.x, 3);
		}

		[Fact]
		public void RelayPointSwitchesToTheNextTeamMemberAndRaisesTheMultiplier()
		{
			// Cards 0 and 1 (characters 2 and 1) in the team's slots, slot 1 opened by the silver badge.
			DrawFiveCards();
			Do("load UI_0320_Final", "add Cheats UiGuiButton", "run 1", "press 升徽章", "tap UI Root/HomePage/Home/PlayerButton", "frames 1");
			PutCardInSlot(0, 0);
			PutCardInSlot(1, 1);
			StartRun(0); // lv_s2: a relay point at 215
			Do("run 70");
			Player player = Player.sharedPlayer();
			Transform character = Commands.Find("Momo/Player/Model/Character").transform;
			Assert.Equal("InGameCharacters/character18", character.GetChild(0).name);
			float multiplier = player.currentScoreMultiplier;
			Do("run 5");
			Assert.Equal("InGameCharacters/character19", character.GetChild(0).name);
			Assert.Equal(multiplier + Player.TEAM_SCORE_MULTIPLIER_DELTA, player.currentScoreMultiplier, 3);
		}

		[Fact]
		public void SwipeBeforeASplitTakesThatBranchAndTheRunnerStaysInItsLaneOnIt()
		{
			StartRun(6); // lv_a1's roads, then lv_a2's: a split at 348, its left lane's gap at 302 passed
			Do("run 15.9", "swipe left", "run 3");
			Player player = Player.sharedPlayer();
			Assert.True(player.roadFollower.pathScript.isLeft);
			Do("swipe right", "run 1.5");
			Assert.True(player.roadFollower.pathScript.isLeft);
			Assert.Equal(0f, player.transform.localPosition.x, 3);
			Assert.True(player.transform.position.x < -4f); // the branch swings out left
			Do("run 4");
			Assert.False(player.roadFollower.pathScript.isLeft); // on the road after the branch
			Assert.False(player.inDieAnimation);
		}

		[Fact]
		public void RoadsAfterTheSplitsGoOnStraightAndTakeALaneChange()
		{
			StartRun(1); // past lv_c1's and lv_a2's splits, whose right branches a middle-lane runner takes
			Do("run 43", "swipe right", "run 0.5");
			Assert.Equal(0f, Commands.Find("Momo").transform.position.x, 1);
			Assert.Equal(3f, Player.sharedPlayer().transform.localPosition.x, 3);
		}

		[Fact]
		public void BossComesAttacksAndGoes()
		{
			StartRun(0); // lv_s2: a boss section from 240 to 340, its attackers at 265, 290 and 315
			Do("run 74.5");
			Player player = Player.sharedPlayer();
			Assert.True(player.GetIsBossMod());
			Assert.Equal("entry", Commands.Find("Momo/Boss").GetComponent<Animator>().state);
			Assert.False(Active("UI Root/BossPlayingUi/MainTaskPanel"));
			Transform attacker = Object.FindObjectsOfType<BossAttackerAppear>().Select(a => a.transform).OrderBy(a => a.position.z).First();
			Assert.True(attacker.GetChild(0).gameObject.activeSelf);
			Assert.True(attacker.GetChild(0).GetChild(0).GetComponent<Animation>().playing == "youyu_S_suofang");
			Do("run 6");
			Assert.False(player.GetIsBossMod());
			Assert.Equal("escape", Commands.Find("Momo/Boss").GetComponent<Animator>().state);
			Assert.Empty(Object.FindObjectsOfType<BossAttackerAppear>());
			Assert.True(Active("UI Root/BossPlayingUi/MainTaskPanel"));
			Assert.False(player.inDieAnimation);
		}

		[Fact]
		public void SwipeTowardTheAlleyTakesTheRunnerThroughItAndBackToTheRoad()
		{
			StartRun(0); // lv_s3 after lv_s2: the right alley's guide at 20 (86 s), its start at 60 (88 s)
			Do("run 80.4", "swipe right", "run 0.8", "swipe right", "run 2");
			Player player = Player.sharedPlayer();
			Assert.Equal("road-xiang-start-1", player.roadFollower.pathScript.transform.parent.name);
			Assert.Equal(10f, MomoAt().x, 1); // the alley runs 10 right of the road
			Assert.Equal("lv_alley_r", player.levelManager.GetCurrentLevel());
			Assert.Equal("road-xiang-right", player.roadFollower.pathAhead.transform.parent.name);
			int coins = player.coin;
			Do("run 4");
			Assert.Equal("road-xiang-right-end", player.roadFollower.pathAhead.transform.parent.name);
			Assert.Equal(0f, player.transform.localPosition.x, 3); // in the alley's middle, on its coins
			Assert.True(player.coin > coins);
			Do("run 7");
			Assert.Equal("road-straight", player.roadFollower.pathScript.transform.parent.name);
			Assert.Equal(0f, MomoAt().x, 1);
			Assert.False(player.inDieAnimation);
		}

		[Fact]
		public void RunnerThatDoesNotSwipeRunsOnPastTheAlley()
		{
			StartRun(0); // lv_s3 after lv_s2: the right alley's start at 88 s
			Do("run 81.5");
			Player player = Player.sharedPlayer();
			Assert.Equal("road-xiang-start-1", player.xiangPath.transform.parent.name); // the guide was passed
			Assert.Equal("road-straight", player.roadFollower.pathScript.transform.parent.name);
			Assert.Equal(0f, MomoAt().x, 1);
			Assert.NotEqual("lv_alley_r", player.levelManager.GetCurrentLevel());
			// Past the alley's start a swipe right is a lane change again, in the right lane's status too.
			Do("run 7", "swipe right", "run 1", "swipe left", "run 1", "swipe right", "run 1");
			Assert.Null(player.xiangPath);
			Assert.Equal(Player.WIDTH, player.transform.localPosition.x, 3);
			Assert.False(player.inDieAnimation);
		}

		[Fact]
		public void SwipesRightLeftRightBeforeTheAlleyChangeLanesAndTheRunnerRunsOnPastIt()
		{
			StartRun(0); // lv_s3's right alley: its guide at 86 s, its start at 88 s
			Do("run 80.4", "swipe right", "run 0.5", "swipe left", "run 0.5", "swipe right", "run 0.5");
			Player player = Player.sharedPlayer();
			Assert.Equal(Player.WIDTH, player.transform.localPosition.x, 3); // the last swipe a lane change from the middle lane, not the alley's
			Do("run 2");
			Assert.Equal(0f, MomoAt().x, 1);
			Assert.NotEqual("lv_alley_r", player.levelManager.GetCurrentLevel());
		}

		[Fact]
		public void IntegrityCheckFindsTheAlleysGuideBeforeItsSwitch()
		{
			Do("load JinX_0920");
			// lv_s3 as the editor's scene holds a level: its objects from the level data, under one object
			LevelMapDataService data = JinxServiceFactory.SharedRegisterInterface().GetLevelManager().GetLevelDataService();
			GameObject level = new GameObject("lv_s3");
			foreach (LevelNode node in data.GetLevelData("lv_s3").levelNodeList)
			{
				string name = data.GetObjectNameWithIndex(node.levelNodeName);
				GameObject child = (GameObject)Object.Instantiate(Resources.Load("PrimitiveObjects/" + name));
				child.name = name;
				child.transform.parent = level.transform;
				child.transform.localPosition = new Vector3(node.levelNodeLocalPostionX, node.levelNodeLocalPostionY, node.levelNodeLocalPostionZ);
				child.transform.localEulerAngles = new Vector3(node.levelNodeRoationX, node.levelNodeRoationY, node.levelNodeRoationZ);
			}
			level.AddComponent<LevelIntegrityCheck>().CheckGuide(level);
			Assert.Contains("Congratulation:</color> lv_s3", output.ToString());
		}
	}
}
