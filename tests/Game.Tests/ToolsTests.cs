using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The game has its own Assert (the debug tools' checks) in the global namespace; in the tests, Assert is xunit's.
	public class Assert : Xunit.Assert { }

	// The debug tools a developer drops in a scene: their checks (the game's Assert) and an event tool against the server stand-in.
	public class ToolsTests : GameTest
	{
		[Fact]
		public void TheUpdateScoreToolPassesWhenItsScoreRanksFirstAndItsCheckFailsWhenAnotherRanksAbove()
		{
			Do("load UI_0320_Final", "call EventServer.AddEvent(\"{'eventId':1,'startDate':'2000-01-01T00:00:00','endDate':'2099-01-01T00:00:00'}\")",
				"add Tools EventServiceUpdateScoreTest", "run 1");
			Assert.Contains("[EventServer] updateScore: {\"userRank\":1,\"eventId\":1}" + Environment.NewLine + "test success complete", output.ToString());
			EventServer.Post(EventServer.Address + "event/updateScore", "{\"eventId\":1,\"openId\":\"other\",\"score\":2000}"); // another player's better score
			Do("add Tools2 EventServiceUpdateScoreTest", "run 1");
			string text = output.ToString();
			Assert.Contains("Error: userRank is not equal to actual userRank: expected 1, was 2", text);
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "test success complete"));
		}

		[Fact]
		public void TheJoinEventAndServerTimeToolsAddedFromTheStartPassAgainstTheServer()
		{
			Do("load UI_0320_Final", "call EventServer.AddEvent(\"{\"eventId\":4,\"startDate\":\"2000-01-01T00:00:00\",\"endDate\":\"2099-01-01T00:00:00\"}\")",
				"add Tools EventServiceJoinEventTest", "run 1", "add Tools2 EventServiceGetServerTimeTest", "run 1");
			string text = output.ToString();
			Assert.Contains("[EventServer] joinEvent: {\"groupId\":1}" + Environment.NewLine + "test complete", text);
			Assert.Contains("test s complete", text);
			Assert.DoesNotContain("Error:", text);
		}
	}
}
