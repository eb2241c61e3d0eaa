using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The run's special sections, met in the levels of the level map's last big group (after three levels of the others,
	// run in the middle lane): fever.
	public class RunSpecialTests : GameTest
	{
		void StartRun(int seed)
		{
			Random.InitState(seed);
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
			Do("load JinX_0920", "frames 3", "tap UI Root/StartGameCountDown/StartButton", "run 5");
		}

		Vector3 MomoAt() { return Commands.Find("Momo").transform.position; }

		[Fact]
		public void FeverGateTakesTheRunToTheFeverRoadsAndBackAfterTheFeverTime()
		{
			StartRun(0); // lv_s1 after lv_a2, lv_b2, lv_c1 and lv_a1: the fever gate in its first road
			Do("run 57");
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
	}
}
