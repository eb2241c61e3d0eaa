using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The run in the game scene, for a player past the newbie guide: start button, roads, swipes and keys.
	public class RunTests : GameTest
	{
		void StartRun()
		{
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
			Do("load JinX_0920", "frames 3", "tap UI Root/StartGameCountDown/StartButton", "run 5");
		}

		Vector3 PlayerAt() { return (Vector3)Commands.Get("Momo/Player:Transform.localPosition"); }

		[Fact]
		public void StartedRunFollowsGeneratedRoadsAndReturnsPassedOnesToThePool()
		{
			StartRun();
			Assert.False(Commands.Find("UI Root/LoadingCover/Cover").activeSelf);
			Assert.False(Commands.Find("UI Root/StartGameCountDown/StartButton").activeSelf);
			float distance = Player.sharedPlayer().GetTotalDist();
			Path ahead = Player.sharedPlayer().roadFollower.pathAhead;
			Do("run 15");
			Assert.True(Player.sharedPlayer().GetTotalDist() > distance + 150f);
			Assert.True(Commands.Find("Momo").transform.position.z > 150f);
			Assert.True(Player.sharedPlayer().roadFollower.pathAhead.transform.parent.position.z > ahead.transform.parent.position.z);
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
			Assert.True(Player.sharedPlayer().coin >= 8);
			Assert.Equal(string.Format("{0:#,0}", Player.sharedPlayer().coin * 50), Commands.Find("UI Root/Score").GetComponent<UILabel>().text);
		}
	}
}
