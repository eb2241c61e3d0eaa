using UnityEngine;

/// <summary>
/// A character's card in a book or on the shop's result page: its character's name (child 0) and a
/// cover (child 1) shown while the character is not possessed. isCanClick is cleared where the card
/// is only shown.
/// </summary>
public class CardBookSelfControl : MonoBehaviour
{
	public int characterID;
	public bool isCanClick = true;

	public void RefreshBookData (int characterID, bool isPossess)
	{
		this.characterID = characterID;
		transform.GetChild (0).GetComponent<UILabel> ().text = PlayerDataProvider.getPlayers () [characterID] ["name"].ToString ();
		transform.GetChild (1).gameObject.SetActive (!isPossess);
	}
}
