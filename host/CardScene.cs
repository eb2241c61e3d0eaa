// The home scene's character cards: the card shop (its page of buy buttons, named by their button index) and its
// result page (a prefab copied under its controller on show); on the player page, the role list moved into its
// container (PlayerSelectDo finds it there), the select button, the team's slots and the list of owned cards (a wrap
// content of rows of three) that a slot's tap shows, and the button to the evolution list (rows of the player's cards);
// the home page's buttons to the shop and the player page.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void CardPages(GameObject root, GameObject home)
		{
			GameObject market = Make("4-CardMarket", root.transform);
			GameObject page = MakeInactive("Page", market.transform);
			for (int i = 0; i < 4; i++) Button(i.ToString(), page.transform, market, "BuyCard");
			Button("CloseButton", page.transform, market, "MarketCardHide");
			market.AddComponent<MarketCardController>().prices = new[] { 1000, 4500, 100, 450 };
			Make("BuyCardPage", root.transform, typeof(BuyCardPageController));
			Button("CardMarketButton", home.transform, market, "MarketCardShow");

			Transform playerPage = root.transform.Find("HomeAndPlayerPage/PlayerPage");
			Button("PlayerButton", home.transform, playerPage.parent.gameObject, "PlayerpageAndHome");
			GameObject rolePanel = playerPage.Find("RolePanel").gameObject;
			Transform container = Make("RolePanelContainer", playerPage).transform;
			container.SetSiblingIndex(0);
			rolePanel.transform.SetParent(container, false);
			rolePanel.AddComponent<PlayerSelectUI>();
			Make("SelectButton", playerPage, typeof(PlayerSelectOutSide)).GetComponent<PlayerSelectOutSide>().rolePanel = rolePanel;

			GameObject listPanel = MakeInactive("PlayerListPanel", playerPage);
			GameObject number = Make("Number", listPanel.transform);
			Make("Sprite", number.transform, typeof(UISprite));
			Make("Label", number.transform, typeof(UILabel));
			Button("CloseButton", listPanel.transform, null, "ClickThis", typeof(PlayerListClose));
			CardRows(listPanel.transform, card => Make("Select", card, typeof(PlayerSelectDo)), typeof(PlayerPageBag), typeof(PlayerBagWrapContent));

			GameObject lineUp = Make("LineUp", playerPage, typeof(PlayerListDisplay));
			lineUp.GetComponent<PlayerListDisplay>().playerListPanel = listPanel;
			for (int i = 0; i < 3; i++)
			{
				GameObject slot = Button(i.ToString(), lineUp.transform, null, "ClickThis", typeof(PlayerListPanelButten));
				slot.GetComponent<PlayerListPanelButten>().PlayerListPanel = listPanel;
				Make("Name", slot.transform, typeof(UILabel));
			}

			// The evolution list: its controller shows child 0 (the panel, with a wrap content of rows of three of the
			// player's cards); the player page's evolution button reaches it.
			GameObject evolution = Make("EvolutionList", root.transform, typeof(EvolutionListController));
			GameObject evolutionPanel = MakeInactive("Panel", evolution.transform);
			CardRows(evolutionPanel.transform, card => { }, typeof(PlayerEvolutionListDisplay), typeof(EvolutionListWrapContent));
			Button("EvolutionButton", playerPage, evolution, "EvolutionListShow");
		}

		// A vertical scroll view whose list (a wrap content, with the list's components) has four rows of three cards, each
		// with its name label as child 0 and what card adds; the clip shows the four rows.
		static void CardRows(Transform parent, System.Action<Transform> card, params System.Type[] list)
		{
			GameObject scroll = Make("ScrollView", parent, typeof(UIPanel), typeof(UIScrollView));
			scroll.GetComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
			UIWrapContent content = Make("List", scroll.transform, list).GetComponent<UIWrapContent>();
			for (int i = 0; i < 4; i++)
			{
				GameObject row = Make("Row" + i, content.transform);
				row.transform.localPosition = new Vector3(0f, -i * content.itemSize, 0f);
				for (int j = 0; j < 3; j++)
				{
					GameObject cardObject = Make("Card" + j, row.transform);
					Make("Name", cardObject.transform, typeof(UILabel));
					card(cardObject.transform);
				}
			}
			scroll.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, -1.5f * content.itemSize, 600f, 4f * content.itemSize);
		}
	}
}
