using Xunit;

namespace Game.Tests
{
	// A toast over the page that shows it: HOTween's tweens scale it in and fade it out, and it hides by itself.
	public class LibraryTests : GameTest
	{
		[Fact]
		public void AToastOverTheMarketShowsForAWhileAndHidesByItself()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/DiamondMarketButton", "tap UI Root/MarketPage/Page/DiamondMain/Rows/Row1/Buy", "run 1");
			Assert.True(Active("UI Root/ConmonPop/SimplePanel"));
			Do("run 1");
			Assert.False(Active("UI Root/ConmonPop/SimplePanel"));
		}
	}
}
