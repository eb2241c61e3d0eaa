using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The event detail page, shown by the event controller for one event: its name, dates, description and picture,
/// its milestone prizes (a row each, copied from the hidden first row of milestones, marked once the player's score
/// reaches them), the player's last score and rank in it. eventDetailStep is PRE_GO while the player is about to
/// start the event (the view after joining, with the player's group), so closing a page opened from there goes back
/// to that step.
/// </summary>
public class EventDetailActiveController : MonoBehaviour
{
	public static EventDetailStep eventDetailStep = EventDetailStep.NORMAL;
	// The detail view, and the view shown while the player is about to start the event.
	public GameObject normalView;
	public GameObject preGoView;
	public UILabel nameLabel;
	public UILabel dateLabel;
	public UILabel descLabel;
	public UITexture picture;
	public Transform milestones;
	public UILabel scoreLabel;
	public UILabel rankLabel;
	public UILabel groupLabel;

	private EventInfo eventInfo;
	private int score;

	void Awake ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_EVENT_DETAIL_OPEN_PREGO);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_EVENT_DETAIL_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_EVENT_DETAIL_HIDE);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_EVENT_DETAIL_REFRESH_MILESTONE_MARK);
	}

	void EventDetailShow (Notification notif)
	{
		IEventLocalService eventLocalService = ServiceFactory.SharedFactory.GetEventLocalService ();
		eventInfo = eventLocalService.GetAssignEventInfo ((int)notif.data [EventActiveController.EVENT_ID_KEY]);
		nameLabel.text = eventInfo.name;
		dateLabel.text = EventActiveController.EventDates (eventInfo);
		descLabel.text = eventInfo.desc;
		picture.mainTexture = ServiceFactory.SharedFactory.GetDownLoadServer ().LoadImages (eventInfo.eventBackGroundName);
		for (int i = milestones.childCount - 1; i > 0; i--) {
			Destroy (milestones.GetChild (i).gameObject);
			// Out of the list at once (it goes at the frame's end), so that the marks below meet only the new rows.
			milestones.GetChild (i).parent = null;
		}
		IList<EventLandMarkPrize> landMarks = eventInfo.eventLandMarkPrize ?? new List<EventLandMarkPrize> ();
		for (int i = 0; i < landMarks.Count; i++) {
			GameObject row = Instantiate (milestones.GetChild (0).gameObject);
			row.name = "Milestone" + i;
			row.transform.parent = milestones;
			row.transform.localPosition = new Vector3 (0f, -60f * i, 0f);
			row.transform.GetChild (0).GetComponent<UILabel> ().text = "" + landMarks [i].markCount;
			List<string> prizes = new List<string> ();
			foreach (EventPrize prize in landMarks [i].markPrize ?? new List<EventPrize> ()) {
				prizes.Add (prize.type + " x" + prize.count);
			}
			row.transform.GetChild (1).GetComponent<UILabel> ().text = string.Join (", ", prizes.ToArray ());
			row.SetActive (true);
		}
		// The score of the player's last run in this event, and the rank the server answered for it.
		score = EventActiveController.LastScore (eventInfo.eventId);
		int rank = eventLocalService.GetUserRankInEvent (eventInfo.eventId);
		scoreLabel.text = "" + score;
		rankLabel.text = rank > 0 ? "" + rank : "-";
		ReturnToNormal ();
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_EVENT_DETAIL_REFRESH_MILESTONE_MARK);
	}

	void EventDetailHide ()
	{
		gameObject.SetActive (false);
	}

	// A milestone row's third child shows once the player's score reaches its mark.
	void RefreshMilestoneMark ()
	{
		for (int i = 1; i < milestones.childCount; i++) {
			milestones.GetChild (i).GetChild (2).gameObject.SetActive (score >= eventInfo.eventLandMarkPrize [i - 1].markCount);
		}
	}

	/// <summary>
	/// Joins the event (the server answers the player's group) unless the player is in a group of it already, then
	/// goes to the step before the event starts.
	/// </summary>
	public void StartEventGame ()
	{
		IUserService userService = ServiceFactory.SharedFactory.GetUserService ();
		if (ServiceFactory.SharedFactory.GetEventLocalService ().GetUserGroupId (eventInfo.eventId, userService.GetUserOpenID ()) == 0) {
			new EventServiceAsync ().joinEvent (userService.GetUserOpenID (), eventInfo.eventId, userService.GetUserNikeName (), userService.GetUserPortarit (), JoinEvent);
			return;
		}
		PreGoShow ();
	}

	void JoinEvent (JoinEventResult result)
	{
		if (result == null) {
			ConmonPop.passShowSimpleMessage (this, Vector3.zero, "网络连接失败", true);
			return;
		}
		ServiceFactory.SharedFactory.GetEventLocalService ().SetUserGroupId (eventInfo.eventId, ServiceFactory.SharedFactory.GetUserService ().GetUserOpenID (), result.groupId);
		PreGoShow ();
	}

	void PreGoShow ()
	{
		eventDetailStep = EventDetailStep.PRE_GO;
		groupLabel.text = "" + ServiceFactory.SharedFactory.GetEventLocalService ().GetUserGroupId (eventInfo.eventId, ServiceFactory.SharedFactory.GetUserService ().GetUserOpenID ());
		normalView.SetActive (false);
		preGoView.SetActive (true);
	}

	/// <summary>
	/// Back to the view before the player chose to start the event.
	/// </summary>
	public void ReturnToNormal ()
	{
		eventDetailStep = EventDetailStep.NORMAL;
		preGoView.SetActive (false);
		normalView.SetActive (true);
	}

	// The pre-go view's start: a run of this event.
	void GoEventGame ()
	{
		eventDetailStep = EventDetailStep.NORMAL;
		ServiceFactory.SharedFactory.GetEventLocalService ().SaveUnderwayEventId (eventInfo.eventId);
		GameStarter.SharedGameStarter.StartGame (GameMode.NORMAL, true);
	}

	// The event's leaderboard.
	void OpenRankPage ()
	{
		Hashtable data = new Hashtable ();
		data.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.EVENT_RANK_PAGE);
		data.Add (EventActiveController.EVENT_ID_KEY, eventInfo.eventId);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, data);
		Dictionary<string, string> dict = new Dictionary<string, string> ();
		dict.Add (FlurryAgent.EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE_EVENT_ID, "" + eventInfo.eventId);
		FlurryAgent.logEvent (FlurryAgent.EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE, dict, false);
	}
}
