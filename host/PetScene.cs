// The home scene's pet and tail pages: the pet page (its grid of pet cards and the shown pet's buttons), the tail
// page's controller (its page is a prefab copied under it on show) and their buttons on the home page.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void PetAndTailPages(GameObject root, GameObject home)
		{
			GameObject petPage = Make("PetPage", root.transform);
			GameObject page = MakeInactive("Page", petPage.transform);
			// The pond shows the grid's first four rows.
			GameObject scroll = Make("ScrollView", page.transform, typeof(UIPanel));
			scroll.GetComponent<UIPanel>().baseClipRegion = new Vector4(-3f, 20f, 200f, 400f);
			Make("Grid", scroll.transform, typeof(PetPageBag));
			GameObject info = Make("Info", page.transform);
			PetPageActiveController pets = petPage.AddComponent<PetPageActiveController>();
			pets.nameLabel = Make("Name", info.transform, typeof(UILabel)).GetComponent<UILabel>();
			pets.descLabel = Make("Desc", info.transform, typeof(UILabel)).GetComponent<UILabel>();
			pets.levelLabel = Make("Level", info.transform, typeof(UILabel)).GetComponent<UILabel>();
			pets.buyButton = Button("BuyButton", info.transform, petPage, "Buy");
			pets.upgradeButton = Button("UpgradeButton", info.transform, petPage, "Upgrade");
			foreach (GameObject button in new[] { pets.buyButton, pets.upgradeButton })
			{
				Make("Price", button.transform, typeof(UILabel));
				Make("Type", button.transform, typeof(UISprite));
			}
			pets.equipButton = Button("EquipButton", info.transform, petPage, "Equip");
			pets.equiped = Make("Equiped", info.transform);
			Button("CloseButton", page.transform, null, "PanelClose", typeof(PageClose));

			// The tail page's only child is the page it copies; the particle it shows lies beside it.
			Make("TailPage", root.transform, typeof(TailPageActiveController)).GetComponent<TailPageActiveController>().tailParticle = MakeInactive("TailParticle", root.transform);

			GameObject homePage = home.transform.parent.gameObject;
			Button("PetButton", home.transform, homePage, "OpenPetPage");
			Button("TailButton", home.transform, homePage, "OpenTailPage");
		}
	}
}
