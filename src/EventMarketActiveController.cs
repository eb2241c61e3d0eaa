using UnityEngine;

/// <summary>
/// The event coin market page; its label shows the player's event coins.
/// </summary>
public class EventMarketActiveController : MonoBehaviour
{
	public UILabel eventCoinLabel;

	public void RefreshEventCoin ()
	{
		eventCoinLabel.text = "" + ServiceFactory.SharedFactory.GetUserInfoService ().GetEventCoinCount ();
	}
}
