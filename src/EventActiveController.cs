using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 活动界面控制器: loads the event pages as the navigation reaches them. Its first child is the event list (a row
/// per active event of the poll, copied from the hidden first row of its list); a row's tap opens that event's
/// detail page (detailPage) and from there its leaderboard. EVENT_ID_KEY carries the event id in the navigation's
/// data. On the home page's start (and whenever UI_GIVE_CLOSE_EVENT_MILESTONE_PRIZE is posted) the final rank prize of
/// the event the player last played is given, once that event has closed.
/// </summary>
public class EventActiveController : MonoBehaviour
{
	public static string EVENT_ID_KEY = "EVENT_ID_KEY";

	public GameObject detailPage;

	void Start ()
	{
		foreach (NavigationStep step in new NavigationStep[] { NavigationStep.EVENT_PAGE, NavigationStep.EVENT_DETAIL_PAGE, NavigationStep.EVENT_RANK_PAGE }) {
			NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_SHOW + step);
			NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_HIDE + step);
		}
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_EVENT_ACTIVE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_EVENT_ACTIVE_HIDE);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_GIVE_CLOSE_EVENT_MILESTONE_PRIZE);
		CheckGiveEventMileStonePrize ();
	}

	void UiNavigationShowEVENT_PAGE ()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_EVENT_ACTIVE_SHOW);
	}

	void UiNavigationHideEVENT_PAGE ()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_EVENT_ACTIVE_HIDE);
	}

	void EventActiveShow ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
		Transform list = transform.GetChild (0).GetChild (0);
		for (int i = list.childCount - 1; i > 0; i--) {
			Destroy (list.GetChild (i).gameObject);
		}
		IList<EventInfo> events = ServiceFactory.SharedFactory.GetEventLocalService ().GetAllEvents () ?? new List<EventInfo> ();
		for (int i = 0; i < events.Count; i++) {
			GameObject row = (GameObject)Instantiate (list.GetChild (0).gameObject);
			row.name = events [i].eventId.ToString ();
			row.transform.parent = list;
			row.transform.localPosition = new Vector3 (0f, -120f * i, 0f);
			row.transform.GetChild (0).GetComponent<UILabel> ().text = events [i].name;
			row.transform.GetChild (1).GetComponent<UILabel> ().text = EventDates (events [i]);
			row.SetActive (true);
		}
	}

	void EventActiveHide ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}

	public static string EventDates (EventInfo eventInfo)
	{
		return eventInfo.startDate.ToString ("yyyy-MM-dd") + " ~ " + eventInfo.endDate.ToString ("yyyy-MM-dd");
	}

	// 活动图标处触控: a row (named by its event id) opens that event's detail.
	void GoToEventDetail (MyButton row)
	{
		Hashtable data = new Hashtable ();
		data.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.EVENT_DETAIL_PAGE);
		data.Add (EVENT_ID_KEY, int.Parse (row.name));
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, data);
		Dictionary<string, string> dict = new Dictionary<string, string> ();
		dict.Add (FlurryAgent.EVENT_FLURRY_AGENT_OPEN_EVENT_DETAIL_PAGE_EVENT_ID, row.name);
		FlurryAgent.logEvent (FlurryAgent.EVENT_FLURRY_AGENT_OPEN_EVENT_DETAIL_PAGE, dict, false);
	}

	void UiNavigationShowEVENT_DETAIL_PAGE (Notification notif)
	{
		detailPage.SetActive (true);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_EVENT_DETAIL_SHOW, notif.data);
	}

	void UiNavigationHideEVENT_DETAIL_PAGE ()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_EVENT_DETAIL_HIDE);
	}

	void UiNavigationShowEVENT_RANK_PAGE (Notification notif)
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_EVENT_RANK_PANEL_SHOW, notif.data);
	}

	void UiNavigationHideEVENT_RANK_PAGE ()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_EVENT_RANK_PANEL_HIDE);
	}

	/// <summary>
	/// The event last played, once it has ended by the server's clock: its final rank prize (the prizes of the rank
	/// range the player's rank falls in), given once, on the prize page.
	/// </summary>
	void CheckGiveEventMileStonePrize ()
	{
		IEventLocalService eventLocalService = ServiceFactory.SharedFactory.GetEventLocalService ();
		int eventId = eventLocalService.ReadLastUnderwayEventId ();
		if (eventLocalService.GetUserRankInEvent (eventId) == 0 || eventLocalService.GetEventRankPrizeIsGetReward (eventId)) {
			return;
		}
		new EventServiceAsync ().getAllEventInfo (eventId, eventInfo => new EventServiceAsync ().getServerTime (serverTime => {
			if (eventInfo != null && serverTime != null && eventInfo.endDate <= serverTime.nowTime) {
				GiveEventRankPrize (eventInfo);
			}
		}));
	}

	void GiveEventRankPrize (EventInfo eventInfo)
	{
		IEventLocalService eventLocalService = ServiceFactory.SharedFactory.GetEventLocalService ();
		int rank = eventLocalService.GetUserRankInEvent (eventInfo.eventId);
		foreach (EventFinalRankPrize rankPrize in eventInfo.eventFinalRankPrize ?? new List<EventFinalRankPrize> ()) {
			if (rank < rankPrize.rankStart || rank > rankPrize.rankEnd || rankPrize.rankPrize == null || rankPrize.rankPrize.Count == 0) {
				continue;
			}
			eventLocalService.GiveEventRankPrize (eventInfo.eventId);
			foreach (EventPrize prize in rankPrize.rankPrize) {
				ServiceFactory.SharedFactory.GetRewardService ().CollectReward (prize.type, prize.count);
			}
			EventPrize first = rankPrize.rankPrize [0];
			bool isSingle = rankPrize.rankPrize.Count < 3;
			Hashtable prizeParams = new Hashtable ();
			prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_IS_SINGLE_KEY, isSingle);
			prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_DESC_KEY, eventInfo.name + " 第" + rank + "名奖励");
			string[] typeKeys = { EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE0_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE1_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE2_KEY };
			string[] countKeys = { EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE0_COUNT_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE1_COUNT_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE2_COUNT_KEY };
			for (int i = 0; i < 3; i++) {
				EventPrize prize = isSingle ? first : rankPrize.rankPrize [i];
				prizeParams.Add (typeKeys [i], prize.type);
				prizeParams.Add (countKeys [i], prize.count);
			}
			prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_PRIZE_IS_NEED_RECALL_KEY, false);
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_GET_REWARD_PANEL_SHOW, prizeParams);
			Dictionary<string, string> dict = new Dictionary<string, string> ();
			dict.Add (FlurryAgent.EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE_EVENT_ID, eventInfo.eventId.ToString ());
			FlurryAgent.logEvent (FlurryAgent.EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE, dict, false);
			return;
		}
	}
}
