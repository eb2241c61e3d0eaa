/*
 * Checks buying, equipping and upgrading pets on the pet page and tails on the tail page,
 * following the coin and diamond balances through each purchase. Each test adds currency through
 * the user info service, then loads the home scene again so the top bar and pages read the new
 * balance. Every expected balance is the added amount minus the prices the pages show.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PetTests : GameTest
	{
		const string Pets = "UI Root/PetPage/Page/", Tails = "UI Root/TailPage/TailPageContainer(Clone)/";


		/// <summary>
		/// Adds 3000 coins, reloads home so they show, and opens the pet page.
		/// </summary>
		void OpenPetPage() { Do("load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(3000)", "load UI_0320_Final", "tap UI Root/HomePage/Home/PetButton"); }

		[Fact]
		public void BuyingALockedPetOnThePageTakesItsPriceInCoinsAndTheCardShowsItOwned()
		{
			OpenPetPage();
			// Pet 16 is locked when the page opens.
			Assert.True(Active(Pets + "ScrollView/Grid/16/Lock"));
			Do("tap " + Pets + "ScrollView/Grid/1");
			Assert.True(Active(Pets + "ScrollView/Grid/1/Lock"));
			Assert.Equal("1500", Text(Pets + "Info/BuyButton/Price"));
			Do("tap " + Pets + "Info/BuyButton");
			// 3000 coins less the 1500 price leaves 1500.
			Assert.Equal("1500", Text("UI Root/TopBar/Coin"));
			Assert.True(ServiceFactory.SharedFactory.GetPetDataService().GetPet(1).owned);
			// Ownership shows as the Mask being hidden and the buy button giving way to the equip
			// button.
			Assert.False(Active(Pets + "ScrollView/Grid/1/Mask"));
			Assert.False(Active(Pets + "Info/BuyButton"));
			Assert.True(Active(Pets + "Info/EquipButton"));
		}

		[Fact]
		public void EquippingAnOwnedPetMakesItTheUsedPetAndMarksItsCard()
		{
			OpenPetPage();
			// The page opens on pet 0, so buying and equipping it need no grid tap.
			Do("tap " + Pets + "Info/BuyButton", "tap " + Pets + "Info/EquipButton");
			Assert.Equal(0, ServiceFactory.SharedFactory.GetPetDataService().GetUsedPet().id);
			Assert.True(Active(Pets + "ScrollView/Grid/0/Used"));
			Assert.True(Active(Pets + "Info/Equiped"));
			Assert.False(Active(Pets + "Info/EquipButton"));
		}

		[Fact]
		public void UpgradingAnOwnedPetTakesEachLevelsPriceUpToItsTopLevel()
		{
			OpenPetPage();
			Do("tap " + Pets + "Info/BuyButton", "tap " + Pets + "Info/UpgradeButton");
			// One upgrade raises pet 0 to level 2 of 3, and the next level costs 1000.
			Assert.Equal("2/3", Text(Pets + "Info/Level"));
			Assert.Equal("1000", Text(Pets + "Info/UpgradeButton/Price"));
			Do("tap " + Pets + "Info/UpgradeButton");
			Assert.Equal("3/3", Text(Pets + "Info/Level"));
			// 3000 less the 1000 second upgrade leaves 500, so the purchase and the first upgrade
			// together took 1500. At the top level the upgrade button hides.
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
			Assert.False(Active(Pets + "Info/UpgradeButton"));
		}

		[Fact]
		public void UpgradingABoughtTailTakesItsLevelsPriceAndRaisesItsMultiplier()
		{
			Do("load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(3000)", "load UI_0320_Final",
				"tap UI Root/HomePage/Home/TailButton", "tap " + Tails + "Info/BuyButton");
			// The page opens on tail 0, which is bought first, and its first upgrade costs 500.
			Assert.Equal("500", Text(Tails + "Info/UpgradeButton/Cost/Label"));
			Do("tap " + Tails + "Info/UpgradeButton");
			Assert.Equal("2", Text(Tails + "Info/CurrentLevel"));
			Assert.Equal("0.4", Text(Tails + "Info/Multiplier/Label"));
			// 3000 less the 2000 purchase and the 500 upgrade leaves 500.
			Assert.Equal("500", Text("UI Root/TopBar/Coin"));
		}

		[Fact]
		public void BuyingATailTakesTheTablesPriceInItsCurrencyAndEquipsIt()
		{
			Do("load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(3000)", "call ServiceFactory.SharedFactory.GetUserInfoService().AddLocalDiamondCount(150)",
				"load UI_0320_Final", "tap UI Root/HomePage/Home/TailButton");
			// Tail 0 shows the jinbi currency sprite and is paid in coins. Tail 2 shows baoshi and
			// is paid in diamonds.
			Assert.Equal("2000", Text(Tails + "Info/BuyButton/Price"));
			Assert.Equal("jinbi", Commands.Find(Tails + "Info/BuyButton/Type").GetComponent<UISprite>().spriteName);
			Do("tap " + Tails + "Info/BuyButton");
			// 3000 less 2000 leaves 1000, and buying also makes tail 0 the used tail.
			Assert.Equal("1000", Text("UI Root/TopBar/Coin"));
			Assert.True(ServiceFactory.SharedFactory.GetTailService().GetTail(0).isBought);
			Assert.Equal(0, ServiceFactory.SharedFactory.GetTailService().GetUsedTail().id);
			Do("tap " + Tails + "ScrollView/Grid/2");
			Assert.Equal("baoshi", Commands.Find(Tails + "Info/BuyButton/Type").GetComponent<UISprite>().spriteName);
			Do("tap " + Tails + "Info/BuyButton");
			// The 150 diamonds drop to 50 while coins stay at 1000, so tail 2 costs 100 diamonds.
			Assert.Equal("50", Text("UI Root/TopBar/Diamond"));
			Assert.Equal("1000", Text("UI Root/TopBar/Coin"));
			Assert.False(Active(Tails + "Info/BuyButton"));
		}

		[Fact]
		public void EquippingABoughtTailMakesItTheUsedTailAndChecksItsContainer()
		{
			Do("load UI_0320_Final", "call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(7000)", "load UI_0320_Final", "tap UI Root/HomePage/Home/TailButton",
				"tap " + Tails + "Info/BuyButton", "tap " + Tails + "ScrollView/Grid/1", "tap " + Tails + "Info/BuyButton", "tap " + Tails + "ScrollView/Grid/0");
			Assert.True(Active(Tails + "Info/EquipButton"));
			Do("tap " + Tails + "Info/EquipButton");
			Assert.Equal(0, ServiceFactory.SharedFactory.GetTailService().GetUsedTail().id);
			Assert.True(Active(Tails + "ScrollView/Grid/0/Check"));
			Assert.False(Active(Tails + "ScrollView/Grid/1/Check"));
			Assert.True(Active(Tails + "Info/Equiped"));
		}
	}
}
