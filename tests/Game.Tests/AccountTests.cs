/*
 * Tests the home scene's sign-in: which account it keeps, sign-out and the server's popups. The
 * phone's account comes from the MSDK_ACCOUNT environment variable, set only around a load and
 * cleared after it. Each test drives the scene through GameTest's Do and then checks the saved
 * open id, the guide index, the dialogs and the popups.
 */
using System;
using Host;
using Xunit;

namespace Game.Tests
{
	public class AccountTests : GameTest
	{
		const string Pop = "UI Root/ConmonPop/";
		const string Page = "UI Root/SignInPage/SignInPageContainerSevenDays(Clone)/";

		/// <summary>
		/// With no account given, the tests expect "local" here.
		/// </summary>
		static string OpenId { get { return UnityEngine.PlayerPrefs.GetString("MY_OPEN_ID"); } }
		static INewbieGuideService Guide { get { return JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService(); } }

		/// <summary>
		/// Environment variables are shared by the whole process, so clearing this one first makes
		/// each test start with no phone account, whatever an earlier test left.
		/// </summary>
		public AccountTests() { Environment.SetEnvironmentVariable("MSDK_ACCOUNT", null); }

		// A start of the home screen with the phone signed in to account.
		void StartAs(string account)
		{
			Environment.SetEnvironmentVariable("MSDK_ACCOUNT", account);
			Do("load UI_0320_Final");
			// Clearing right after the load means only this start sees the account, and later
			// loads start without one.
			Environment.SetEnvironmentVariable("MSDK_ACCOUNT", null);
		}

		[Fact]
		public void AFirstStartWithANewAccountResetsTheSavedDataOnceAndKeepsItsOpenId()
		{
			// Saved by an earlier build: a player past the guide.
			Guide.SetGuideIndex(-1);
			Do("load UI_0320_Final");
			Assert.Equal("local", OpenId);
			Assert.Equal(0, Guide.GetGuideIndex());
			// The second load is a later start: the open id must stay "local", and the coins must
			// not be reset again.
			Do("tap " + Page + "SignIn/Button", "run 2", "load UI_0320_Final");
			Assert.Equal("local", OpenId);
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
			Assert.False(Active(Pop + "DiffAcount_N/Dialog"));
		}

		[Fact]
		public void AnotherAccountAsksWhichToUseAndEachButtonDoesSo()
		{
			Do("load UI_0320_Final");
			// The first load saves "local", so the second start signs in as "other" and the two
			// accounts differ.
			StartAs("other");
			Assert.True(Active(Pop + "DiffAcount_N/Dialog"));
			Do("tap " + Pop + "DiffAcount_N/Dialog/UseLocal");
			Assert.False(Active(Pop + "DiffAcount_N/Dialog"));
			Assert.Equal("local", OpenId);
			StartAs("other");
			Do("tap " + Pop + "DiffAcount_N/Dialog/UseLogin");
			Assert.False(Active(Pop + "DiffAcount_N/Dialog"));
			Assert.Equal("other", OpenId);
		}

		[Fact]
		public void LogoutFromSettingsSignsOutAndTheNextStartSignsInAgain()
		{
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/SettingButton", "frames 1", "tap UI Root/SettingPanel/Panel/LogoutButton");
			Assert.True(Active("UI Root/LogOutPage/Page"));
			// The account is set only while OK is tapped, so the sign-in that follows the sign-out
			// finds "other".
			Environment.SetEnvironmentVariable("MSDK_ACCOUNT", "other");
			Do("tap UI Root/LogOutPage/Page/OkButton", "frames 2");
			Environment.SetEnvironmentVariable("MSDK_ACCOUNT", null);
			Assert.False(Active("UI Root/LogOutPage/Page"));
			Assert.Contains("[Msdk] sign out", output.ToString());
			Assert.Equal("other", OpenId);
			Assert.False(Active(Pop + "DiffAcount_N/Dialog"));
		}

		[Fact]
		public void TheServersPopupsShowAfterTheSignInPageOneAfterAnother()
		{
			GameServer.AddText("announcement", "Servers down at 3");
			GameServer.AddText("notice", "Double coins today");
			GameServer.AddText("version", "0.3.0.0");
			Do("load UI_0320_Final");
			Assert.True(Active(Page + "SignIn"));
			// The popups wait until the sign-in page is dealt with.
			Assert.False(Active(Pop + "SystemAnnouncement/Panel"));
			Do("tap " + Page + "SignIn/Button", "run 2");
			Assert.Equal("Servers down at 3", Text(Pop + "SystemAnnouncement/Panel/Body/Text"));
			Assert.False(Active(Pop + "Notice"));
			Do("tap " + Pop + "SystemAnnouncement/Panel/CloseButton");
			Assert.False(Active(Pop + "SystemAnnouncement/Panel"));
			Assert.Equal("Double coins today", Text(Pop + "Notice/Body/Text"));
			Assert.False(Active("UI Root/CheckNewVersion/Panel"));
			Do("tap " + Pop + "Notice/CloseButton");
			Assert.False(Active(Pop + "Notice"));
			Assert.True(Active("UI Root/CheckNewVersion/Panel"));
		}

		[Fact]
		public void WithNoTextAndThisVersionNoPopupFollowsTheSignInPage()
		{
			GameServer.AddText("version", "0.2.0.0");
			Do("load UI_0320_Final", "tap " + Page + "SignIn/Button", "run 2");
			Assert.False(Active(Pop + "SystemAnnouncement/Panel"));
			Assert.False(Active(Pop + "Notice"));
			Assert.False(Active("UI Root/CheckNewVersion/Panel"));
			// No popup is shown or left waiting.
			Assert.Equal(0, HomeControler.popupCount);
		}
	}
}
