using UnityEngine;

/// <summary>
/// The home page (its first child): hidden while a page of the navigation stack is open and shown
/// again when the stack is back at home. popupCount counts the popups open over it.
/// </summary>
public class HomeControler : MonoBehaviour
{
	public static int popupCount = 0;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_HOME_ACTIVE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_HOME_ACTIVE_CLOSE);
	}

	void HomeActiveShow ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
	}

	void HomeActiveClose ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}
}
