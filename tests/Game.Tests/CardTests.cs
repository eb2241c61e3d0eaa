using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CardTests : GameTest
	{
		const string Player = "UI Root/HomeAndPlayerPage/PlayerPage/", List = Player + "PlayerListPanel/ScrollView/List/";

		static string Name(int characterId) { return PlayerDataProvider.getPlayers()[characterId]["name"].ToString(); }

		[Fact]
		public void BuyingACardForDiamondsTakesItsPriceAndTheResultPageShowsTheOwnedCard()
		{
			Do("load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddRealDiamondCount(500)", "load UI_0320_Final",
				"tap UI Root/HomePage/Home/CardMarketButton", "tap UI Root/4-CardMarket/Page/2", "run 3");
			Assert.Equal("400", Text("UI Root/TopBar/Diamond"));
			Card card = Assert.Single(ServiceFactory.SharedFactory.GetCardService().GetAllCards());
			const string Result = "UI Root/BuyCardPage/BuyCardPageContainer(Clone)/";
			Assert.Equal(Name(card.characterId), Text(Result + "Cards/PlayerCardBook(Clone)/Name"));
			Assert.Equal("100", Text(Result + "Price/Label"));
			Assert.True(Commands.Find(Result + "Continue/2").activeSelf);
		}

		void OpenPlayerPage(int cards)
		{
			Do("load UI_0320_Final");
			for (int i = 0; i < cards; i++) ServiceFactory.SharedFactory.GetCardService().CreateTargetCard(i % 3, i + 1, 1);
			Do("load UI_0320_Final", "tap UI Root/HomePage/Home/PlayerButton", "frames 1");
		}

		void OpenSlot(int cards)
		{
			OpenPlayerPage(cards);
			Do("tap " + Player + "LineUp/0", "frames 2");
		}

		[Fact]
		public void ASlotsTapShowsTheOwnedCardsInRowsOfThree()
		{
			OpenSlot(4);
			Assert.Equal("1", Text(Player + "PlayerListPanel/Number/Label"));
			Assert.Equal(Name(2) + " Lv3", Text(List + "Row0/2/Name"));
			Assert.Equal(Name(0) + " Lv4", Text(List + "Row1/3/Name"));
			Assert.False(Commands.Find(List + "Row1/Card1").activeSelf);
			Assert.Equal(-1, Commands.Find(Player + "PlayerListPanel/ScrollView/List").GetComponent<PlayerBagWrapContent>().minIndex);
		}

		[Fact]
		public void SelectingACardOfTheListPutsItInThePressedSlotOfTheTeam()
		{
			OpenSlot(2);
			Do("tap " + List + "Row0/1/Select", "frames 1");
			Assert.Equal(new[] { 1, -2, -2, -2 }, ServiceFactory.SharedFactory.GetLineUpService().GetLineUp());
			Assert.Equal(Name(1), Text(Player + "LineUp/0/Name"));
		}

		[Fact]
		public void ThePlayerPagesEvolutionButtonOpensTheEvolutionListWithRowsOfThePlayersCards()
		{
			const string Evolution = "UI Root/EvolutionList/Panel/ScrollView/List/";
			OpenPlayerPage(4);
			Assert.False(Commands.Find("UI Root/EvolutionList/Panel").activeSelf);
			Do("tap " + Player + "EvolutionButton", "frames 2");
			Assert.Equal(Name(2) + " Lv3", Text(Evolution + "Row0/Card2/Name"));
			Assert.Equal(Name(0) + " Lv4", Text(Evolution + "Row1/Card0/Name"));
			Assert.False(Commands.Find(Evolution + "Row1/Card1").activeSelf);
		}

		[Fact]
		public void ACardInTheLineUpRaisesTheRunsStartingMultiplierByItsValue()
		{
			OpenSlot(1);
			Do("tap " + List + "Row0/0/Select", "frames 1");
			float card = ServiceFactory.SharedFactory.GetGameDataService().GetCardScoreMultiplier(3, 1, 0);
			Assert.True(card > 0f);
			StartRun();
			Assert.Equal(UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier() + card, global::Player.sharedPlayer().currentScoreMultiplier, 3);
		}

		[Fact]
		public void TheSilverBadgeUnlocksSlotOneForASecondCardAndTheGoldBadgeTheOthers()
		{
			OpenSlot(2);
			Do("tap " + List + "Row0/0/Select", "frames 1", "tap " + Player + "LineUp/1", "frames 2");
			Assert.Equal("获得白银徽章解锁", Text("UI Root/ConmonPop/SimplePanel/Content/Text"));
			Do("add Cheats UiGuiButton", "run 1", "press 升徽章", "tap " + Player + "LineUp/1", "frames 2", "tap " + List + "Row0/1/Select", "frames 1");
			Assert.Equal(new[] { 0, 1 }, ServiceFactory.SharedFactory.GetLineUpService().GetContinuousLineUp());
			Assert.Equal(Name(1), Text(Player + "LineUp/1/Name"));
			Do("press 升徽章");
			Assert.Equal(new[] { 0, 1, -1, -1 }, ServiceFactory.SharedFactory.GetLineUpService().GetLineUp());
		}
	}
}
