using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The home page (its first child): hidden while a page of the navigation stack is open and shown
/// again when the stack is back at home. popupCount counts the popups open over it. Its pet and tail
/// buttons open those pages, as its tool button opens the tool upgrade page. At the start the player signs in, then the
/// day's sign-in pops up, and after it, one at a time, each popup that the game server has a text for: the announcement,
/// the notice and the newer version.
/// </summary>
public class HomeControler : MonoBehaviour
{
	public static int popupCount = 0;

	// The popups still to show: each one's notification and its data.
	private Queue<KeyValuePair<string, Hashtable>> popups = new Queue<KeyValuePair<string, Hashtable>> ();

	void Start ()
	{
		popupCount = 0;
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_HOME_ACTIVE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_HOME_ACTIVE_CLOSE);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_HOME_CHECK_ALL_POPUP_FINISH);
		StartCoroutine (ShowSignInPage ());
	}

	// Once every page has started, the player signs in and the day's sign-in page pops up over home while today's prize
	// is still to take; the game server's popups follow.
	IEnumerator ShowSignInPage ()
	{
		yield return new WaitForEndOfFrame ();
		MsdkService.SharedMsdkService.Login ();
		if (ServiceFactory.SharedFactory.GetSignInService ().GetSevenDaysModeTodayIsSignIn ())
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SIGN_IN_PAGE_SHOW);
		AddPopup (NotificationConstant.UI_SYSTEM_ANNOUNCEMENT_SHOW, SystemAnnouncementController.ANNOUNCE_TEXT_KEY, ServerText ("announcement"));
		AddPopup (NotificationConstant.UI_GENERAL_NOTICE_SHOW, ConmonPop.GENERAL_MESSAGE_KEY, ServerText ("notice"));
		// A version that this build's history does not hold is a newer one.
		string version = ServerText ("version");
		foreach (TrackedBundleVersionInfo known in new TrackedBundleVersion ().history)
			if (known.version == version) version = "";
		AddPopup (NotificationConstant.NEWVERSION_PANL_SHOW, null, version);
		CheckHomeAllPopupFinish ();
	}

	// The game server's text of that name, empty when it has none.
	private string ServerText (string name)
	{
		return new WWW (MiDaSiService.HTTP_IP + "text/" + name).text;
	}

	private void AddPopup (string notification, string key, string text)
	{
		if (text.Length > 0)
			popups.Enqueue (new KeyValuePair<string, Hashtable> (notification, key == null ? null : new Hashtable { { key, text } }));
	}

	// A popup closed: when none is open, the next one shows.
	void CheckHomeAllPopupFinish ()
	{
		if (popupCount > 0 || popups.Count == 0)
			return;
		popupCount++;
		KeyValuePair<string, Hashtable> popup = popups.Dequeue ();
		NotificationCenter.DefaultCenter.PostNotification (this, popup.Key, popup.Value);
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

	// The tool upgrade page logs no open event.
	void OpenToolUpgradePage ()
	{
		OpenPage (NavigationStep.TOOL_UPGRADE_PAGE, null);
	}

	// The home page's event button opens the event list.
	void OpenEventPage ()
	{
		OpenPage (NavigationStep.EVENT_PAGE, FlurryAgent.EVENT_FLURRY_AGENT_OPEN_EVENT_PAGE);
	}

	private void OpenPage (NavigationStep step, string flurryEvent)
	{
		Hashtable data = new Hashtable ();
		data.Add (NavigationController.CURRENT_NAVIGATION_KEY, step);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, data);
		if (flurryEvent != null)
			FlurryAgent.logEvent (flurryEvent, null, false);
	}
}
