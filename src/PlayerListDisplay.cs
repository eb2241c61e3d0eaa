using UnityEngine;

/// <summary>
/// The team on the player page: each child is a slot button (named by its slot number, child 0 its
/// label) showing the name of its card's character, empty when the slot has none. cardButtonNumber is
/// the slot last pressed, which the list of cards (playerListPanel, shown and hidden with the team
/// list) fills.
/// </summary>
public class PlayerListDisplay : MonoBehaviour
{
	public static int cardButtonNumber;
	public GameObject playerListPanel;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_TEAM_LIST_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_TEAM_LIST_HIDE);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_REFRESH_PLAYER_LIST);
		RefreshPlayerList ();
	}

	void TeamListShow ()
	{
		playerListPanel.SetActive (true);
	}

	void TeamListHide ()
	{
		playerListPanel.SetActive (false);
	}

	void RefreshPlayerList ()
	{
		int[] lineUp = ServiceFactory.SharedFactory.GetLineUpService ().GetLineUp ();
		for (int i = 0; i < transform.childCount; i++) {
			Card card = lineUp [i] >= 0 ? ServiceFactory.SharedFactory.GetCardService ().GetCard (lineUp [i]) : null;
			transform.GetChild (i).GetChild (0).GetComponent<UILabel> ().text = card != null ? PlayerDataProvider.getPlayers () [card.characterId] ["name"].ToString () : "";
		}
	}
}
