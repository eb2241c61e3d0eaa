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
	}
}
