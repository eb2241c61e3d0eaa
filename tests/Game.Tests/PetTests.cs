using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PetTests : GameTest
	{
		const string Pets = "UI Root/PetPage/Page/", Tails = "UI Root/TailPage/TailPageContainer(Clone)/";

		static bool Active(string path) { return Commands.Find(path).activeInHierarchy; }
		static string Text(string path) { return Commands.Find(path).GetComponent<UILabel>().text; }

		void OpenPetPage() { Do("call ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(3000)", "load UI_0320_Final", "tap UI Root/HomePage/Home/PetButton"); }

		[Fact]
		public void BuyingALockedPetOnThePageTakesItsPriceInCoinsAndTheCardShowsItOwned()
		{
			OpenPetPage();
			Do("tap " + Pets + "ScrollView/Grid/1");
			Assert.True(Active(Pets + "ScrollView/Grid/1/Lock"));
			Assert.Equal("1500", Text(Pets + "Info/BuyButton/Price"));
			Do("tap " + Pets + "Info/BuyButton");
			Assert.Equal("1500", Text("UI Root/TopBar/Coin"));
			Assert.True(ServiceFactory.SharedFactory.GetPetDataService().GetPet(1).owned);
			Assert.False(Active(Pets + "ScrollView/Grid/1/Mask"));
			Assert.False(Active(Pets + "Info/BuyButton"));
			Assert.True(Active(Pets + "Info/EquipButton"));
		}

		[Fact]
		public void EquippingAnOwnedPetMakesItTheUsedPetAndMarksItsCard()
		{
			OpenPetPage();
			Do("tap " + Pets + "Info/BuyButton", "tap " + Pets + "Info/EquipButton");
			Assert.Equal(0, ServiceFactory.SharedFactory.GetPetDataService().GetUsedPet().id);
			Assert.True(Active(Pets + "ScrollView/Grid/0/Used"));
			Assert.True(Active(Pets + "Info/Equiped"));
			Assert.False(Active(Pets + "Info/EquipButton"));
		}
	}
}
