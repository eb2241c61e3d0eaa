using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The event pages as a player reaches them: home's event button, after the poll brought the server's active events.
	public class EventPageTests : GameTest
	{
		const string Detail = "UI Root/EventDetailPage/Detail/";

		static string Event(int id, string end, string more = "") => "call EventServer.AddEvent(\"{'eventId':" + id + ",'name':'Week" + id
			+ "','desc':'Run far','startDate':'2000-01-01T00:00:00','endDate':'" + end + "','eventBackGroundName':'pic" + id + "'" + more + "}\")";

		// Other players' best scores in an event, as the server holds them.
		static void Scores(int eventId, params int[] scores)
		{
			for (int i = 0; i < scores.Length; i++)
				new EventServiceAsync().updateScore(new UpdateScoreParam { openId = "p" + eventId + i, eventId = eventId, score = scores[i] }, r => { });
		}

		void OpenDetail(int eventId) { Do("load UI_0320_Final", "run 12", "tap UI Root/HomePage/Home/EventButton", "tap UI Root/EventPage/Page/List/" + eventId); }

		// A run of the event (joined from the detail page) that ends on the first road's obstacle, then home. Seed 6: lv_a2's
		// coins in the right lane, then its obstacle; seed 1 with a swipe at 8: lv_b1's magnet and coins, a longer run.
		void PlayEvent(int eventId, int seed = 6, string swipeAt = "4.3")
		{
			// The first start's sign-in resets the saved data: the guide is passed after it.
			Do("load UI_0320_Final", "call JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1)");
			OpenDetail(eventId);
			Do("tap UI Root/EventDetailPage/StartEventButton");
			Random.InitState(seed);
			Do("tap UI Root/EventDetailPage/PreGo/GoButton", "run 1", "frames 3",
				"tap UI Root/StartGameCountDown/StartButton", "run " + swipeAt, "swipe right", "run 10", "tap UI Root/ResultPage/Page/ReturnButton", "run 1");
		}

		[Fact]
		public void HomesEventButtonListsThePolledActiveEventsAndARowOpensItsDetailWithItsPicture()
		{
			Do(Event(7, "2099-01-01T00:00:00", ",'eventLandMarkPrize':[{'markCount':500,'markPrize':[{'type':'t009','count':100}]}]"), Event(8, "2001-01-01T00:00:00"));
			OpenDetail(7);
			Assert.Contains("[EventServer] " + EventServer.Address + "images/pic7.png: picture", output.ToString());
			Transform list = Commands.Find("UI Root/EventPage/Page/List").transform;
			Assert.Equal(new[] { "7" }, Enumerable.Range(1, list.childCount - 1).Select(i => list.GetChild(i).name));
			Assert.False(Active("UI Root/EventPage/Page"));
			Assert.Equal(new[] { "Week7", "2000-01-01 ~ 2099-01-01", "Run far", "500", "t009 x100", "0", "-" },
				new[] { "Name", "Dates", "Desc", "Milestones/Milestone0/Mark", "Milestones/Milestone0/Prize", "Score", "Rank" }.Select(p => Text(Detail + p)));
			Assert.Equal("pic7", Commands.Find(Detail + "Picture").GetComponent<UITexture>().mainTexture.name);
			Do("tap " + Detail + "CloseButton");
			Assert.True(Active("UI Root/EventPage/Page"));
			Assert.False(Active("UI Root/EventDetailPage"));
		}

		// A detail page opened again in one home visit: after its market closes, and after another event's detail.
		[Fact]
		public void ADetailOpenedAgainShowsItsMilestonesWithTheirMarks()
		{
			// A mark of 0 is reached with no run.
			Do(Event(7, "2099-01-01T00:00:00", ",'eventLandMarkPrize':[{'markCount':0,'markPrize':[]},{'markCount':100000,'markPrize':[]}]"), Event(8, "2099-01-01T00:00:00"));
			OpenDetail(7);
			Do("tap " + Detail + "MarketButton", "tap UI Root/EventMarketPage/Page/CloseButton");
			Assert.True(Active(Detail + "Milestones/Milestone0/Reached"));
			Do("tap " + Detail + "CloseButton", "tap UI Root/EventPage/Page/List/8", "tap " + Detail + "CloseButton", "tap UI Root/EventPage/Page/List/7");
			Assert.DoesNotContain("Exception", output.ToString());
			Transform milestones = Commands.Find(Detail + "Milestones").transform;
			Assert.Equal(new[] { "Row", "Milestone0", "Milestone1" }, Enumerable.Range(0, milestones.childCount).Select(i => milestones.GetChild(i).name));
			Assert.True(Active(Detail + "Milestones/Milestone0/Reached"));
			Assert.False(Active(Detail + "Milestones/Milestone1/Reached"));
		}

		[Fact]
		public void StartingTheEventJoinsItWithThePlayersNameAndThePreGoStepShowsTheGroup()
		{
			Do(Event(7, "2099-01-01T00:00:00"));
			OpenDetail(7);
			Do("tap UI Root/EventDetailPage/StartEventButton");
			Assert.Contains("[EventServer] joinEvent: {\"groupId\":1}", output.ToString());
			Assert.Equal("1", Text("UI Root/EventDetailPage/PreGo/Group"));
			Assert.False(Active(Detail.TrimEnd('/')));
			Do("tap UI Root/EventDetailPage/ReturnButton", "tap UI Root/EventDetailPage/StartEventButton");
			Assert.Equal(EventDetailStep.PRE_GO, EventDetailActiveController.eventDetailStep);
			// Already in a group: no second join.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "joinEvent"));
		}

		[Fact]
		public void AnEventRunSendsItsScoreAndTheDetailShowsTheRankTheServerAnswered()
		{
			Do(Event(7, "2099-01-01T00:00:00", ",'eventLandMarkPrize':[{'markCount':1,'markPrize':[]},{'markCount':100000,'markPrize':[]}]"));
			Scores(7, 100000, 1);
			PlayEvent(7);
			Assert.Equal(GameMode.NORMAL, ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode());
			int score = ServiceFactory.SharedFactory.GetUserInfoService().GetLatestScore();
			Assert.InRange(score, 2, 99999);
			Assert.Contains("[EventServer] updateScore: {\"userRank\":2,\"eventId\":7}", output.ToString());
			Do("tap UI Root/HomePage/Home/EventButton", "tap UI Root/EventPage/Page/List/7");
			Assert.Equal(score.ToString(), Text(Detail + "Score"));
			Assert.Equal("2", Text(Detail + "Rank"));
			Assert.True(Active(Detail + "Milestones/Milestone0/Reached"));
			Assert.False(Active(Detail + "Milestones/Milestone1/Reached"));
		}

		[Fact]
		public void TwoEventsPlayedShowEachItsOwnScoreInItsDetail()
		{
			Do(Event(7, "2099-01-01T00:00:00", ",'eventLandMarkPrize':[{'markCount':1,'markPrize':[{'type':'t017','count':50}]}]"), Event(8, "2099-01-01T00:00:00"));
			PlayEvent(7);
			int score = ServiceFactory.SharedFactory.GetUserInfoService().GetLatestScore();
			Assert.True(score > 0);
			Do("tap UI Root/EventPrizeRewardPage/Panel/CloseButton", "run 1");
			PlayEvent(8);
			Do("tap UI Root/HomePage/Home/EventButton", "tap UI Root/EventPage/Page/List/8");
			Assert.Equal(ServiceFactory.SharedFactory.GetUserInfoService().GetLatestScore().ToString(), Text(Detail + "Score"));
			Do("tap " + Detail + "CloseButton", "tap UI Root/EventPage/Page/List/7");
			Assert.Equal(score.ToString(), Text(Detail + "Score"));
			Assert.True(Active(Detail + "Milestones/Milestone0/Reached"));
		}

		[Fact]
		public void TheDetailKeepsTheEventsBestScoreAndItsReachedMilestoneAfterALowerRun()
		{
			Do(Event(7, "2099-01-01T00:00:00", ",'eventLandMarkPrize':[{'markCount':500,'markPrize':[{'type':'t017','count':50}]}]"));
			PlayEvent(7, 1, "8");
			int best = ServiceFactory.SharedFactory.GetUserInfoService().GetLatestScore();
			Do("tap UI Root/EventPrizeRewardPage/Panel/CloseButton", "run 1");
			PlayEvent(7);
			Assert.InRange(ServiceFactory.SharedFactory.GetUserInfoService().GetLatestScore(), 1, 499);
			Do("tap UI Root/HomePage/Home/EventButton", "tap UI Root/EventPage/Page/List/7");
			Assert.Equal(best.ToString(), Text(Detail + "Score"));
			Assert.True(Active(Detail + "Milestones/Milestone0/Reached"));
		}

		[Fact]
		public void TheLeaderboardOpensFromAnEventsDetailAndShowsThatEventsPlayersBestFirst()
		{
			Do(Event(7, "2099-01-01T00:00:00"), Event(9, "2099-01-01T00:00:00"));
			Scores(7, 900);
			Scores(9, 300, 700, 100, 500, 600, 200, 400);
			OpenDetail(9);
			Do("tap " + Detail + "RankButton");
			string list = "UI Root/EventRankPanel/Page/ScrollView/Content/List";
			string[] Rows() => Enumerable.Range(0, 5).Select(i => Text(list + "/Row" + i + "/Rank") + " " + Text(list + "/Row" + i + "/Score")).ToArray();
			Assert.Equal(new[] { "1 700", "2 600", "3 500", "4 400", "5 300" }, Rows());
			// Centred on index 5, the three rows that left the top come round below: ranks 6 and 7, then one past the end.
			Do("frames 2", "call " + list + ":EventRankListWrapContent.UiWrapWithLong(5)");
			Assert.Equal(new[] { "6 200", "7 100", " ", "4 400", "5 300" }, Rows());
			Do("tap UI Root/EventRankPanel/Page/CloseButton");
			Assert.False(Active("UI Root/EventRankPanel/Page"));
			Assert.Equal("Week9", Text(Detail + "Name"));
		}

		[Fact]
		public void EventCoinsBuyAGoodInTheEventMarketAndAShortBalanceIsRefused()
		{
			Do(Event(7, "2099-01-01T00:00:00"), "load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddEventCoinCount(400)");
			OpenDetail(7);
			Do("tap " + Detail + "MarketButton");
			Assert.Equal("400", Text("UI Root/EventMarketPage/Page/EventCoin"));
			Assert.Equal("500", Text("UI Root/EventMarketPage/Page/Slots/1/BuyButton/Price"));
			Do("tap UI Root/EventMarketPage/Page/Slots/1/BuyButton");
			Assert.Equal("赛事币不足", Text("UI Root/ConmonPop/SimplePanel/Content/Text"));
			Assert.Equal(400, ServiceFactory.SharedFactory.GetUserInfoService().GetEventCoinCount());
			Do("run 2", "tap UI Root/EventMarketPage/Page/Slots/3/BuyButton");
			Assert.Equal(0, ServiceFactory.SharedFactory.GetUserInfoService().GetEventCoinCount());
			Assert.True(ServiceFactory.SharedFactory.GetPetDataService().GetPet(1).owned);
			// The bought pet's card shows, the buttons waiting for its animation.
			Assert.Equal("小海龟", Text("UI Root/BuyCardPage/BuyCardPageContainer(Clone)/Cards/PetCardBook(Clone)/Name"));
			Do("run 2");
			Assert.False(MyButton.isFreeze);
		}

		[Fact]
		public void TheScoreMultiplierPopupShowsWhatTheUsedPetAddsAndTheWhole()
		{
			// A pet bought and equipped on the pet page.
			Do(Event(7, "2099-01-01T00:00:00"), "load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(3000)",
				"load UI_0320_Final", "tap UI Root/HomePage/Home/PetButton", "tap UI Root/PetPage/Page/Info/BuyButton", "tap UI Root/PetPage/Page/Info/EquipButton");
			OpenDetail(7);
			Do("tap " + Detail + "ScoreMultipleButton");
			Pet pet = ServiceFactory.SharedFactory.GetPetDataService().GetUsedPet();
			float added = ServiceFactory.SharedFactory.GetGameDataService().GetPetScoreMultiplier(pet.quality, pet.level);
			Assert.True(added > 0f);
			Assert.Equal(new[] { "+" + added.ToString("f1"), "+0.0", "x" + (1.1f + added).ToString("f1") }, // the new player's badge adds 0.1
				new[] { "Pet", "Tail", "Total" }.Select(l => Text("UI Root/ScoreMultipleDetail/Panel/" + l)));
			Do("tap UI Root/ScoreMultipleDetail/Panel/CloseButton");
			Assert.False(Active("UI Root/ScoreMultipleDetail/Panel"));
		}

		// Back home from the run, each milestone reached is given on the prize page; once the event has ended, the final
		// rank prize of the rank range the server answers then (another player passed the player after its run); each once.
		[Fact]
		public void EachMilestoneReachedAndThenAClosedEventsFinalRankPrizeAreGivenOnThePrizePageOnce()
		{
			string prizes = ",'eventLandMarkPrize':[{'markCount':1,'markPrize':[{'type':'t017','count':50}]},{'markCount':2,'markPrize':[{'type':'t017','count':20}]},"
				+ "{'markCount':100000,'markPrize':[{'type':'t017','count':70}]}]"
				+ ",'eventFinalRankPrize':[{'rankStart':1,'rankEnd':1,'rankPrize':[{'type':'t017','count':900}]},{'rankStart':2,'rankEnd':10,'rankPrize':[{'type':'t017','count':500}]}]";
			string page = "UI Root/EventPrizeRewardPage/Panel";
			Do(Event(7, "2099-01-01T00:00:00", prizes));
			PlayEvent(7);
			Assert.Contains("[EventServer] updateScore: {\"userRank\":1,\"eventId\":7}", output.ToString());
			Scores(7, 100000);
			Assert.Equal(new[] { "X50", "Week7 里程碑1奖励" }, new[] { "Prize0/Count", "Desc" }.Select(p => Text(page + "/" + p)));
			// The second milestone reached follows as the page closes.
			Do("tap " + page + "/CloseButton", "run 1");
			Assert.Equal(new[] { "X20", "Week7 里程碑2奖励" }, new[] { "Prize0/Count", "Desc" }.Select(p => Text(page + "/" + p)));
			Do("tap " + page + "/CloseButton", "run 1");
			Assert.False(Active(page));
			Assert.Equal(70, ServiceFactory.SharedFactory.GetUserInfoService().GetEventCoinCount());
			Do(Event(7, "2001-01-01T00:00:00", prizes), "load UI_0320_Final", "run 1");
			Assert.Equal(new[] { "X500", "Week7 第2名奖励" }, new[] { "Prize0/Count", "Desc" }.Select(p => Text(page + "/" + p)));
			Assert.Equal(570, ServiceFactory.SharedFactory.GetUserInfoService().GetEventCoinCount());
			Do("tap " + page + "/CloseButton", "run 1", "load UI_0320_Final", "run 1");
			Assert.False(Active(page));
			Assert.Equal(570, ServiceFactory.SharedFactory.GetUserInfoService().GetEventCoinCount());
		}

		// A prize queued while a milestone that calls back shows (the cheat panel's) comes next, then the next milestone's:
		// its coins show their icon and count in the slot where the card prize hid them.
		[Fact]
		public void PrizesWaitingBehindAMilestoneShowInTurnAndCoinsAfterACardShowTheirIconAndCount()
		{
			string page = "UI Root/EventPrizeRewardPage/Panel";
			Do(Event(7, "2099-01-01T00:00:00", ",'eventLandMarkPrize':[{'markCount':1,'markPrize':[{'type':'c002','count':1}]},{'markCount':2,'markPrize':[{'type':'t017','count':20}]}]"));
			PlayEvent(7);
			Assert.Equal("Week7 里程碑1奖励", Text(page + "/Desc"));
			Do("add Cheats UiGuiButton", "run 1", "press 11111", "tap " + page + "/CloseButton", "run 1");
			Assert.Equal("作弊-进度01奖励", Text(page + "/Desc"));
			Do("tap " + page + "/CloseButton", "run 1");
			Assert.Equal("Week7 里程碑2奖励", Text(page + "/Desc"));
			Assert.True(Commands.Find(page + "/Prize0").GetComponent<UISprite>().enabled);
			Assert.True(Active(page + "/Prize0/Count"));
			Assert.Equal("X20", Text(page + "/Prize0/Count"));
			Do("tap " + page + "/CloseButton", "run 1");
			Assert.False(Active(page));
			Assert.False(MyButton.isFreeze);
		}

		[Fact]
		public void AnEventsBonusesForThePetInUseAndTheTeamsCharactersShowInThePopupAndItsRunStartsWithThem()
		{
			// The event names pets 3 and 0 and character 2; pet 0 is bought and equipped, a drawn card of character 2 put in the line-up.
			Do(Event(7, "2099-01-01T00:00:00", ",'scoreMutiplePetId1':3,'petScoreMutiple1':0.9,'scoreMutiplePetId2':0,'petScoreMutiple2':0.5,'scoreMutipleCharacterId0':2,'characterScoreMutiple0':1.5"));
			DrawFiveCards();
			Do("call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(3000)", "call JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1)",
				"load UI_0320_Final", "tap UI Root/HomePage/Home/PlayerButton", "frames 1");
			PutCardInSlot(0, 0);
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/PetButton", "tap UI Root/PetPage/Page/Info/BuyButton", "tap UI Root/PetPage/Page/Info/EquipButton");
			OpenDetail(7);
			Do("tap " + Detail + "ScoreMultipleButton");
			Assert.Equal("x1.7", Text("UI Root/ScoreMultipleDetail/Panel/Total")); // 1, the badge 0.1, the pet 0.1 and the event's 0.5 for it
			Do("tap UI Root/ScoreMultipleDetail/Panel/CloseButton", "tap UI Root/EventDetailPage/StartEventButton", "tap UI Root/EventDetailPage/PreGo/GoButton",
				"run 1", "frames 3", "tap UI Root/StartGameCountDown/StartButton");
			Assert.Equal(1.7f + 0.3f + 1.5f, Player.sharedPlayer().currentScoreMultiplier, 3); // and the card's 0.3 and the event's 1.5 for its character
		}

		[Fact]
		public void ARunLoadedAfterAnEventRunAndHomeStartsWithoutAnEvent()
		{
			Do(Event(7, "2099-01-01T00:00:00"));
			PlayEvent(7);
			StartRun(); // still marked an event run, with home's navigation
			Assert.DoesNotContain("Exception", output.ToString());
			Assert.Equal(UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier(), Player.sharedPlayer().currentScoreMultiplier, 3);
		}
	}
}
