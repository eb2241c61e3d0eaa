using UnityEngine;

/// <summary>
/// The score multiplier detail popup; IS_EVENT_DETAIL_PAGE is the key that tells it it was opened from the event detail page.
/// </summary>
public class ScoreMultipleDetailController : MonoBehaviour
{
	public static string IS_EVENT_DETAIL_PAGE = "IS_EVENT_DETAIL_PAGE";
}
