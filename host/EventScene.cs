// The home scene's event pages: the home page's event button; the event list (a hidden row that the list copies per
// active event); the event detail page (its detail view with the milestone rows' hidden template, its pre-go view, and
// the two buttons directly under its controller that move between them); the event market (four slots named 0 to 3);
// the score multiplier popup; the prize page (title, three prize slots, description). The leaderboard is built with
// the home scene.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void EventPages(GameObject root, GameObject home)
		{
			GameObject events = Make("EventPage", root.transform);
			GameObject page = MakeInactive("Page", events.transform);
			GameObject row = Button("Row", Make("List", page.transform).transform, events, "GoToEventDetail");
			row.SetActive(false);
			Make("Name", row.transform, typeof(UILabel));
			Make("Dates", row.transform, typeof(UILabel));
			Button("CloseButton", page.transform, null, "PanelClose", typeof(PageClose));
			EventActiveController eventController = events.AddComponent<EventActiveController>();
			Button("EventButton", home.transform, home.transform.parent.gameObject, "OpenEventPage");

			GameObject detailPage = MakeInactive("EventDetailPage", root.transform);
			eventController.detailPage = detailPage;
			EventDetailActiveController detail = detailPage.AddComponent<EventDetailActiveController>();
			GameObject normal = detail.normalView = Make("Detail", detailPage.transform);
			detail.nameLabel = Make("Name", normal.transform, typeof(UILabel)).GetComponent<UILabel>();
			detail.dateLabel = Make("Dates", normal.transform, typeof(UILabel)).GetComponent<UILabel>();
			detail.descLabel = Make("Desc", normal.transform, typeof(UILabel)).GetComponent<UILabel>();
			detail.picture = Make("Picture", normal.transform, typeof(UITexture)).GetComponent<UITexture>();
			detail.milestones = Make("Milestones", normal.transform).transform;
			GameObject milestone = MakeInactive("Row", detail.milestones);
			Make("Mark", milestone.transform, typeof(UILabel));
			Make("Prize", milestone.transform, typeof(UILabel));
			MakeInactive("Reached", milestone.transform);
			detail.scoreLabel = Make("Score", normal.transform, typeof(UILabel)).GetComponent<UILabel>();
			detail.rankLabel = Make("Rank", normal.transform, typeof(UILabel)).GetComponent<UILabel>();
			Button("ScoreMultipleButton", normal.transform, null, "ScoreMultipleDetailShow", typeof(EventDetailButton));
			Button("RankButton", normal.transform, detailPage, "OpenRankPage");
			Button("MarketButton", normal.transform, null, "GotoEventMarket", typeof(EventMarketButton));
			Button("CloseButton", normal.transform, null, "PanelClose", typeof(PageClose));
			GameObject preGo = detail.preGoView = MakeInactive("PreGo", detailPage.transform);
			detail.groupLabel = Make("Group", preGo.transform, typeof(UILabel)).GetComponent<UILabel>();
			Button("GoButton", preGo.transform, detailPage, "GoEventGame");
			Button("StartEventButton", detailPage.transform, null, "StartEventGame", typeof(EventDetailButton));
			Button("ReturnButton", detailPage.transform, null, "ReturnToNormal", typeof(EventDetailButton));

			// The event market: each buy button is four parents under the page's controller.
			GameObject market = Make("EventMarketPage", root.transform);
			GameObject marketPage = MakeInactive("Page", market.transform);
			GameObject slots = Make("Slots", marketPage.transform);
			for (int i = 0; i < 4; i++)
			{
				GameObject slot = Make(i.ToString(), slots.transform);
				Make("Name", slot.transform, typeof(UILabel));
				GameObject buy = Button("BuyButton", slot.transform, null, "ActualEventMarketBuy", typeof(EventMarketBuy));
				Make("Price", buy.transform, typeof(UILabel));
				Make("Background", Make("Goods", slot.transform).transform);
			}
			EventMarketActiveController marketController = market.AddComponent<EventMarketActiveController>();
			marketController.eventCoinLabel = Make("EventCoin", marketPage.transform, typeof(UILabel)).GetComponent<UILabel>();
			Button("CloseButton", marketPage.transform, null, "PanelClose", typeof(PageClose));

			GameObject multiple = Make("ScoreMultipleDetail", root.transform);
			GameObject panel = MakeInactive("Panel", multiple.transform);
			ScoreMultipleDetailController multipleController = multiple.AddComponent<ScoreMultipleDetailController>();
			multipleController.petLabel = Make("Pet", panel.transform, typeof(UILabel)).GetComponent<UILabel>();
			multipleController.tailLabel = Make("Tail", panel.transform, typeof(UILabel)).GetComponent<UILabel>();
			multipleController.totalLabel = Make("Total", panel.transform, typeof(UILabel)).GetComponent<UILabel>();
			Button("CloseButton", panel.transform, multiple, "ScoreMultipleDetailHide");

			// The prize page's panel, by child index: 0 title, 1 to 3 the prize slots (a sprite with its count, child 0), 4 description.
			GameObject prizePage = MakeInactive("EventPrizeRewardPage", root.transform);
			GameObject prizePanel = MakeInactive("Panel", prizePage.transform);
			Make("Title", prizePanel.transform, typeof(UILabel));
			for (int i = 0; i < 3; i++)
			{
				GameObject prize = Make("Prize" + i, prizePanel.transform, typeof(UISprite));
				Make("Count", prize.transform, typeof(UILabel));
				Make("Frame", prize.transform);
			}
			Make("Desc", prizePanel.transform, typeof(UILabel));
			Button("CloseButton", prizePanel.transform, prizePage, "GetRewardPanelHide");
			prizePage.AddComponent<EventPrizeRewardPageController>();
			prizePage.SetActive(true);
		}
	}
}
