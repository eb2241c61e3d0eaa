using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The event coin market page (its first child), shown while the event market is on the navigation stack; its label
/// shows the player's event coins. Its four slots (named 0 to 3, under the page's first child) each show a good of
/// the event market: a name (child 0), a buy button whose first child is the price (child 1), and the good's card
/// (child 1 of child 2): character cards in slots 0 and 1, pets in slots 2 and 3.
/// </summary>
public class EventMarketActiveController : MonoBehaviour
{
	public UILabel eventCoinLabel;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_SHOW + NavigationStep.EVENT_MARKET);
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_HIDE + NavigationStep.EVENT_MARKET);
	}

	void UiNavigationShowEVENT_MARKET ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
		RefreshEventCoin ();
		List<EventMarketGood> goods = ServiceFactory.SharedFactory.GetEventMarketService ().GetExchangeItems ();
		Transform slots = transform.GetChild (0).GetChild (0);
		for (int i = 0; i < slots.childCount; i++) {
			Transform slot = slots.GetChild (i);
			string type = goods [i].type;
			int id = int.Parse (type.Substring (1));
			slot.GetChild (1).GetChild (0).GetComponent<UILabel> ().text = "" + goods [i].price;
			Transform holder = slot.GetChild (2);
			if (holder.childCount < 2) {
				GameObject card = RewardService.GetRewardGameObject (type);
				card.transform.parent = holder;
				card.transform.localPosition = Vector3.zero;
			}
			if (type.StartsWith ("c")) {
				holder.GetChild (1).GetComponent<CardBookSelfControl> ().RefreshBookData (id, true);
			} else {
				holder.GetChild (1).GetComponent<PetBookSelfControl> ().RefreshBookData (id);
			}
			slot.GetChild (0).GetComponent<UILabel> ().text = holder.GetChild (1).GetChild (0).GetComponent<UILabel> ().text;
		}
	}

	void UiNavigationHideEVENT_MARKET ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}

	public void RefreshEventCoin ()
	{
		eventCoinLabel.text = "" + ServiceFactory.SharedFactory.GetUserInfoService ().GetEventCoinCount ();
	}
}
