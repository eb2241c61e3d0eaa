/*
 * Checks the card market and the player page's line-up: buying a card for diamonds, listing owned
 * cards, placing cards in slots, and how the line-up feeds a run's score multiplier.
 * OpenPlayerPage gives the player cards with DrawFiveCards and opens the player page, and
 * PutCardInSlot then places a listed card. The later assertions therefore depend on which
 * characters those draws give.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CardTests : GameTest
	{
		/// <summary>
		/// Player here is a path prefix, so it hides the Player class, and tests that need the
		/// class write global::Player.
		/// </summary>
		const string Player = "UI Root/HomeAndPlayerPage/PlayerPage/", List = Player + "PlayerListPanel/ScrollView/List/";

		/// <summary>
		/// Reads a character's display name from the player data, so the assertions don't hard-code
		/// names.
		/// </summary>
		static string Name(int characterId) { return PlayerDataProvider.getPlayers()[characterId]["name"].ToString(); }

		[Fact]
		public void BuyingACardForDiamondsTakesItsPriceAndTheResultPageShowsTheOwnedCard()
		{
			// The diamonds are added before the home scene reloads so the top bar shows them. The
			// card costs 100, so 500 leaves 400.
			Do("load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddRealDiamondCount(500)", "load UI_0320_Final",
				"tap UI Root/HomePage/Home/CardMarketButton", "tap UI Root/4-CardMarket/Page/2", "run 3");
			Assert.Equal("400", Text("UI Root/TopBar/Diamond"));
			Card card = Assert.Single(ServiceFactory.SharedFactory.GetCardService().GetAllCards());
			const string Result = "UI Root/BuyCardPage/BuyCardPageContainer(Clone)/";
			Assert.Equal(Name(card.characterId), Text(Result + "Cards/PlayerCardBook(Clone)/Name"));
			Assert.Equal("100", Text(Result + "Price/Label"));
			Assert.True(Commands.Find(Result + "Continue/2").activeSelf);
		}

		void OpenPlayerPage()
		{
			DrawFiveCards();
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/PlayerButton", "frames 1");
		}

		[Fact]
		public void ASlotsTapShowsTheOwnedCardsInRowsOfThree()
		{
			OpenPlayerPage();
			Do("tap " + Player + "LineUp/0", "frames 2");
			Assert.Equal("1", Text(Player + "PlayerListPanel/Number/Label"));
			Assert.Equal(Name(1) + " Lv1", Text(List + "Row0/2/Name"));
			Assert.Equal(Name(0) + " Lv1", Text(List + "Row1/4/Name"));
			Assert.False(Commands.Find(List + "Row1/Card2").activeSelf);
			Assert.Equal(-1, Commands.Find(Player + "PlayerListPanel/ScrollView/List").GetComponent<PlayerBagWrapContent>().minIndex);
		}

		[Fact]
		public void SelectingACardOfTheListPutsItInThePressedSlotOfTheTeam()
		{
			OpenPlayerPage();
			PutCardInSlot(0, 1);
			// Slot 0 now holds character 1, and the slots that are still locked read -2.
			Assert.Equal(new[] { 1, -2, -2, -2 }, ServiceFactory.SharedFactory.GetLineUpService().GetLineUp());
			Assert.Equal(Name(1), Text(Player + "LineUp/0/Name"));
		}

		[Fact]
		public void ThePlayerPagesEvolutionButtonOpensTheEvolutionListWithRowsOfThePlayersCards()
		{
			const string Evolution = "UI Root/EvolutionList/Panel/ScrollView/List/";
			OpenPlayerPage();
			Assert.False(Commands.Find("UI Root/EvolutionList/Panel").activeSelf);
			Do("tap " + Player + "EvolutionButton", "frames 2");
			Assert.Equal(Name(1) + " Lv1", Text(Evolution + "Row0/Card2/Name"));
			Assert.Equal(Name(0) + " Lv1", Text(Evolution + "Row1/Card1/Name"));
			Assert.False(Commands.Find(Evolution + "Row1/Card2").activeSelf);
		}

		[Fact]
		public void ACardInTheLineUpRaisesTheRunsStartingMultiplierByItsValue()
		{
			OpenPlayerPage();
			PutCardInSlot(0, 0);
			StartRun();
			Assert.Equal(1.1f + 0.3f, global::Player.sharedPlayer().currentScoreMultiplier, 3); // the badge's 0.1, character 2's card 0.3 (GameData.json)
		}

		[Fact]
		public void TheSilverBadgeUnlocksSlotOneForASecondCardAndTheGoldBadgeTheOthers()
		{
			OpenPlayerPage();
			PutCardInSlot(0, 0);
			Do("tap " + Player + "LineUp/1", "frames 2");
			// Before the silver badge, tapping slot 1 only shows the unlock message.
			Assert.Equal("获得白银徽章解锁", Text("UI Root/ConmonPop/SimplePanel/Content/Text"));
			Do("add Cheats UiGuiButton", "run 1", "press 升徽章");
			PutCardInSlot(1, 1);
			// Character 0 stays in slot 0 and character 1 fills the newly unlocked slot 1.
			Assert.Equal(new[] { 0, 1 }, ServiceFactory.SharedFactory.GetLineUpService().GetContinuousLineUp());
			Assert.Equal(Name(1), Text(Player + "LineUp/1/Name"));
			Do("press 升徽章");
			// After the gold badge, the other two slots read -1 where they read -2 while locked.
			Assert.Equal(new[] { 0, 1, -1, -1 }, ServiceFactory.SharedFactory.GetLineUpService().GetLineUp());
		}
	}
}
