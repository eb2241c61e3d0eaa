using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The role list of the player page (its children are the roles, one per character, paged by
/// UIStageItemMove through Globe). A card is selected into the team's slot last pressed
/// (PlayerListDisplay.cardButtonNumber): by its index in the card list, or the first card of the role
/// shown.
/// </summary>
public class PlayerSelectUI : MonoBehaviour
{
	void Awake ()
	{
		Globe.ListPanel = gameObject;
		Globe.list_count = transform.childCount;
	}

	public void SelectFromIndex (int index)
	{
		Card card = ServiceFactory.SharedFactory.GetCardService ().GetAllCards () [index];
		ServiceFactory.SharedFactory.GetLineUpService ().ChangeToLineup (PlayerListDisplay.cardButtonNumber, card.id);
	}

	/// <summary>
	/// Does nothing while no card of the role shown is owned.
	/// </summary>
	public void Select ()
	{
		IList<Card> cards = ServiceFactory.SharedFactory.GetCardService ().GetAllCards ();
		for (int i = 0; i < cards.Count; i++) {
			if (cards [i].characterId == Globe.list_currentIndex) {
				SelectFromIndex (i);
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_PLAYER_LIST);
				return;
			}
		}
	}
}
