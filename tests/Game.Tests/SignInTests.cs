/*
 * Checks the seven-day sign-in page: day one's prize, refusing a second sign-in on the same day,
 * and day two after the unbiased clock moves forward a day. LoadHomeAndSign loads home and signs
 * through the popup, so every later load sees the saved sign-in.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SignInTests : GameTest
	{
		const string Page = "UI Root/SignInPage/SignInPageContainerSevenDays(Clone)/";

		static ISignInService SignIn { get { return ServiceFactory.SharedFactory.GetSignInService(); } }
		// The home screen pops the sign-in page up; its button signs today, and the page closes after the effect.
		void LoadHomeAndSign() { Do("load UI_0320_Final", "tap " + Page + "SignIn/Button", "run 2"); }

		[Fact]
		public void TheHomeStartsWithTheSignInPageAndSigningGivesDayOnesPrize()
		{
			Do("load UI_0320_Final");
			Assert.True(Active(Page + "List/1/TodayFrame"));
			Assert.True(Active(Page + "List/1/Open"));
			Assert.Equal("[1d85b6]金币[-] [e93700]500[-]", Text(Page + "List/1/Labels/Today"));
			Assert.True(Active(Page + "List/2/Future"));
			Do("tap " + Page + "SignIn/Button", "run 2");
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
			// One day is signed, and the page has removed its container, leaving SignInPage with
			// no children.
			Assert.Equal(1, SignIn.GetSevenDaysModeSignInTotalDays());
			Assert.False(SignIn.GetSevenDaysModeTodayIsSignIn());
			Assert.Equal(0, Commands.Find("UI Root/SignInPage").transform.childCount);
		}

		[Fact]
		public void SigningAgainTheSameDayIsRefused()
		{
			LoadHomeAndSign();
			Do("load UI_0320_Final");
			// Once today is signed, loading home no longer pops the page up, so it has to be shown
			// by calling SignInPageShow.
			Assert.Equal(0, Commands.Find("UI Root/SignInPage").transform.childCount);
			Do("call UI Root/SignInPage:SignInPageController.SignInPageShow()");
			Assert.True(Active(Page + "List/1/Signed"));
			Assert.True(Active(Page + "Signed"));
			Assert.False(Active(Page + "SignIn"));
			Do("call UI Root/SignInPage:SignInPageController.SignInSevenDays()", "run 2");
			// Calling SignInSevenDays again adds nothing: coins stay at 500, the total stays 1,
			// and buttons are not left frozen.
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
			Assert.Equal(1, SignIn.GetSevenDaysModeSignInTotalDays());
			Assert.False(MyButton.isFreeze);
		}

		[Fact]
		public void TheNextDayDayTwoCanBeSigned()
		{
			LoadHomeAndSign();
			Do("call UnbiasedTime.Instance.AddHours(24)");
			LoadHomeAndSign();
			// Day two pays 10 diamonds on top of day one's 500 coins.
			Assert.Equal("10", Text("UI Root/TopBar/Diamond"));
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
			Assert.Equal(2, SignIn.GetSevenDaysModeSignInTotalDays());
		}
	}
}
