using UnityEngine;

/// <summary>
/// The score multiplier detail popup (its first child): what the pet and the tail in use add to the player's score
/// multiplier, and the whole of it. IS_EVENT_DETAIL_PAGE is the key that tells it it was opened from the event detail
/// page.
/// </summary>
public class ScoreMultipleDetailController : MonoBehaviour
{
	public static string IS_EVENT_DETAIL_PAGE = "IS_EVENT_DETAIL_PAGE";

	public UILabel petLabel;
	public UILabel tailLabel;
	public UILabel totalLabel;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_SCORE_MULTIPLE_DETAIL_SHOW);
	}

	void ScoreMultipleDetailShow (Notification notif)
	{
		bool isEventDetailPage = (bool)notif.data [IS_EVENT_DETAIL_PAGE];
		IGameDataService gameData = ServiceFactory.SharedFactory.GetGameDataService ();
		Pet pet = ServiceFactory.SharedFactory.GetPetDataService ().GetUsedPet ();
		Tail tail = ServiceFactory.SharedFactory.GetTailService ().GetUsedTail ();
		petLabel.text = "+" + (pet != null ? gameData.GetPetScoreMultiplier (pet.quality, pet.level) : 0f).ToString ("f1");
		tailLabel.text = "+" + (tail != null ? gameData.GetTailScoreMultiplyValue (tail.topLevel, tail.level) : 0f).ToString ("f1");
		totalLabel.text = "x" + UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier (isEventDetailPage).ToString ("f1");
		transform.GetChild (0).gameObject.SetActive (true);
	}

	void ScoreMultipleDetailHide ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}
}
