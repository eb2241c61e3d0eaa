using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of owned cards on the player page, in rows of the wrap content (PlayerBagWrapContent) on
/// this object: each row's children are its cards, each renamed to its index in the card list (its
/// select button, PlayerSelectDo, reads that name) with its character's name and level in child 0.
/// </summary>
public class PlayerPageBag : MonoBehaviour
{
	private IList<Card> cards = new List<Card> ();

	void Awake ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_REFRESH_PLAYER_LIST);
	}

	/// <summary>
	/// Reads the cards again; the list ends at the last row with a card, and the rows refill where they
	/// stand (the row at -k * itemSize shows row k).
	/// </summary>
	void RefreshPlayerList ()
	{
		cards = ServiceFactory.SharedFactory.GetCardService ().GetAllCards ();
		UIWrapContent list = GetComponent<UIWrapContent> ();
		int perRow = transform.GetChild (0).childCount;
		list.minIndex = 1 - Mathf.Max (1, (cards.Count + perRow - 1) / perRow);
		foreach (Transform row in transform) {
			RefreshBagRow (row.gameObject, -Mathf.RoundToInt (row.localPosition.y / list.itemSize));
		}
	}

	public void RefreshBagRow (GameObject row, int index)
	{
		for (int i = 0; i < row.transform.childCount; i++) {
			int cardIndex = index * row.transform.childCount + i;
			GameObject cardObject = row.transform.GetChild (i).gameObject;
			cardObject.SetActive (cardIndex < cards.Count);
			if (cardIndex < cards.Count) {
				cardObject.name = cardIndex.ToString ();
				cardObject.transform.GetChild (0).GetComponent<UILabel> ().text = PlayerDataProvider.getPlayers () [cards [cardIndex].characterId] ["name"] + " Lv" + cards [cardIndex].level;
			}
		}
	}
}
