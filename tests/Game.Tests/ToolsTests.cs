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
		public void AToolsFailedCheckLogsItsMessageAndStopsBeforeTheCompleteLine()
		{
			EventServiceUpdateScoreTest tool = new GameObject("Tools").AddComponent<EventServiceUpdateScoreTest>();
			Exception failed = Assert.ThrowsAny<Exception>(() => tool.UpdateScoreResultSuccess(new UpdateScoreResult { userRank = 2, eventId = 1 }));
			Assert.Equal("userRank is not equal to actual userRank: expected 1, was 2", failed.Message);
			Assert.Contains("Error: userRank is not equal to actual userRank: expected 1, was 2", output.ToString());
			Assert.DoesNotContain("test success complete", output.ToString());
			tool.UpdateScoreResultSuccess(new UpdateScoreResult { userRank = 1, eventId = 1 });
			Assert.Contains("test success complete", output.ToString());
		}

		[Fact]
		public void TheJoinEventToolAddedFromTheStartPassesAgainstTheServer()
		{
			Do("load UI_0320_Final", "call EventServer.AddEvent(\"{\"eventId\":4,\"startDate\":\"2000-01-01T00:00:00\",\"endDate\":\"2099-01-01T00:00:00\"}\")",
				"add Tools EventServiceJoinEventTest", "run 1");
			string text = output.ToString();
			Assert.Contains("[EventServer] joinEvent: {\"groupId\":1}" + Environment.NewLine + "test complete", text);
			Assert.DoesNotContain("Error:", text);
		}
	}
}
