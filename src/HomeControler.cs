using UnityEngine;

/// <summary>
/// The home page (its first child): hidden while a page of the navigation stack is open and shown
/// again when the stack is back at home. popupCount counts the popups open over it. Its pet and tail
/// buttons open those pages; at the start it pops up the day's sign-in.
/// </summary>
public class HomeControler : MonoBehaviour
{
	public static int popupCount = 0;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_HOME_ACTIVE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_HOME_ACTIVE_CLOSE);
		StartCoroutine (ShowSignInPage ());
	}

	// The day's sign-in page pops up over home once every page has started, while today's prize is still to take.
	System.Collections.IEnumerator ShowSignInPage ()
	{
		yield return new WaitForEndOfFrame ();
		if (ServiceFactory.SharedFactory.GetSignInService ().GetSevenDaysModeTodayIsSignIn ())
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SIGN_IN_PAGE_SHOW);
	}

	void HomeActiveShow ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
	}

	void HomeActiveClose ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}

	// The home page's pet and tail buttons open their pages through the navigation.
	void OpenPetPage ()
	{
		OpenPage (NavigationStep.PET_PAGE, FlurryAgent.PET_FLURRY_AGENT_OPEN_PET_PAGE);
	}

	void OpenTailPage ()
	{
		OpenPage (NavigationStep.TAIL_PAGE, FlurryAgent.TAIL_FLURRY_AGENT_OPEN_TAIL_PAGE);
	}

	// The home page's event button opens the event list.
	void OpenEventPage ()
	{
		OpenPage (NavigationStep.EVENT_PAGE, FlurryAgent.EVENT_FLURRY_AGENT_OPEN_EVENT_PAGE);
	}

	private void OpenPage (NavigationStep step, string flurryEvent)
	{
		System.Collections.Hashtable data = new System.Collections.Hashtable ();
		data.Add (NavigationController.CURRENT_NAVIGATION_KEY, step);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, data);
		FlurryAgent.logEvent (flurryEvent, null, false);
	}
}
