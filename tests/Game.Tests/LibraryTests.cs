using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The outside libraries as the game's own classes use them: HOTween's tweens on a home screen toast, NGUI's wrap content list
	// on the event leaderboard.
	public class LibraryTests : GameTest
	{
		[Fact]
		public void AToastScalesInThenFadesOutAndHidesWhenItsTweenEnds()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/DiamondMarketButton", "tap UI Root/MarketPage/Page/DiamondMain/Rows/Row1/Buy");
			GameObject panel = Commands.Find("UI Root/ConmonPop/SimplePanel");
			UILabel text = Commands.Find("UI Root/ConmonPop/SimplePanel/Content/Text").GetComponent<UILabel>();
			float scale = text.transform.localScale.x;
			Do("frames 2");
			Assert.InRange(text.transform.localScale.x, scale + 0.01f, 0.499f);
			Do("run 0.2");
			Assert.Equal(0.5f, text.transform.localScale.x, 3);
			Assert.Equal(1f, text.alpha, 3);
			Do("run 1");
			Assert.InRange(text.alpha, 0.01f, 0.99f);
			Assert.True(panel.activeSelf);
			Do("run 0.5");
			Assert.False(panel.activeSelf);
		}

		[Fact]
		public void TheLeaderboardRowsShowTheServersTopRanksAndWrapToLaterRanksOnScroll()
		{
			EventServer.AddEvent("{\"eventId\":7,\"startDate\":\"2000-01-01T00:00:00\",\"endDate\":\"2099-01-01T00:00:00\",\"eventBackGroundName\":\"jump\"}");
			EventServiceAsync server = new EventServiceAsync();
			int[] scores = { 300, 700, 100, 500, 600, 200, 400 };
			for (int i = 0; i < scores.Length; i++)
			{
				server.joinEvent("p" + i, 7, "P" + i, "", r => { });
				server.updateScore(new UpdateScoreParam { openId = "p" + i, eventId = 7, score = scores[i] }, r => { });
			}
			// No event played yet: the leaderboard takes the first of the active events that the poll brought.
			UIPreloader.isDownOver = true;
			Do("load UI_0320_Final", "run 10", "frames 2", "tap UI Root/EventRankButton", "frames 2");
			UIPreloader.isDownOver = false;
			string list = "UI Root/EventRankPanel/Page/ScrollView/Content/List";
			string[] Rows() => Enumerable.Range(0, 5).Select(i => string.Join(" ", new[] { "Rank", "Name", "Score" }
				.Select(l => Commands.Find(list + "/Row" + i + "/" + l).GetComponent<UILabel>().text))).ToArray();
			Assert.Equal(new[] { "1 P1 700", "2 P4 600", "3 P3 500", "4 P6 400", "5 P0 300" }, Rows());
			// Centred on index 5, the three rows that left the top come round below: ranks 6 and 7, then one past the end.
			Do("call " + list + ":EventRankListWrapContent.UiWrapWithLong(5)");
			Assert.Equal(new[] { "6 P5 200", "7 P2 100", "  ", "4 P6 400", "5 P0 300" }, Rows());
		}
	}
}