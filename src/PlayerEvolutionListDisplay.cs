using UnityEngine;

/// <summary>
/// The rows of the evolution list (EvolutionListWrapContent on this object): row k shows the cards the player holds
/// from k times the row's child count on, each card with its character's name and level in child 0; the cards past
/// the last are hidden.
/// </summary>
public class PlayerEvolutionListDisplay : MonoBehaviour
{
	public void RefreshCard (GameObject row, int index)
	{
		System.Collections.Generic.IList<Card> cards = ServiceFactory.SharedFactory.GetCardService ().GetAllCards ();
		foreach (Transform card in row.transform) {
			int cardIndex = index * row.transform.childCount + card.GetSiblingIndex ();
			card.gameObject.SetActive (cardIndex < cards.Count);
			if (cardIndex < cards.Count) {
				card.GetChild (0).GetComponent<UILabel> ().text = PlayerDataProvider.getPlayers () [cards [cardIndex].characterId] ["name"] + " Lv" + cards [cardIndex].level;
			}
		}
	}
}
