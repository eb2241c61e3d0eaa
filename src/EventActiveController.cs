using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 活动界面控制器: loads the event pages as the navigation reaches them. Its first child is the event list (a row
/// per active event of the poll, copied from the hidden first row of its list); a row's tap opens that event's
/// detail page (detailPage) and from there its leaderboard. EVENT_ID_KEY carries the event id in the navigation's
/// data. On the home page's start (and whenever UI_GIVE_CLOSE_EVENT_MILESTONE_PRIZE is posted) the prizes of the event
/// the player last played are given: its milestones reached, and its final rank prize once it has closed.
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
			GameObject row = Instantiate (list.GetChild (0).gameObject);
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
	/// The player's score in the event: that of its last run, once a run of it has reached the server.
	/// </summary>
	public static int LastScore (int eventId)
	{
		IEventLocalService eventLocalService = ServiceFactory.SharedFactory.GetEventLocalService ();
		return eventLocalService.GetUpdateEventRankDataSuccess (eventId) ? eventLocalService.GetUserScoreInEvent (eventId) : 0;
	}

	void CheckGiveEventMileStonePrize ()
	{
		CheckEventPrize (ServiceFactory.SharedFactory.GetEventLocalService ().ReadLastUnderwayEventId ());
	}

	/// <summary>
	/// The prizes of the event last played, one at a time on the prize page (closing it checks again): first each
	/// milestone the player's score has reached (kept as done among the tasks, under the milestone's task id), then,
	/// once the event has ended by the server's clock, the final rank prize (the prizes of the rank range the player's
	/// rank, as the server answers it then, falls in), each given once.
	/// </summary>
	void CheckEventPrize (int eventId)
	{
		IEventLocalService eventLocalService = ServiceFactory.SharedFactory.GetEventLocalService ();
		ITaskService taskService = ServiceFactory.SharedFactory.GetTaskService ();
		EventInfo current = eventLocalService.GetAssignEventInfo (eventId);
		List<int> reached = new List<int> ();
		for (int i = 0; current != null && current.eventLandMarkPrize != null && i < current.eventLandMarkPrize.Count; i++) {
			if (current.eventLandMarkPrize [i].markCount <= LastScore (eventId) && !taskService.GetTaskIsComplete (eventLocalService.GetEventTaskIdByEventId (eventId, i))) {
				reached.Add (i);
			}
		}
		if (reached.Count > 0) {
			EventLandMarkPrize landMark = current.eventLandMarkPrize [reached [0]];
			taskService.SetTaskIsComplete (eventLocalService.GetEventTaskIdByEventId (eventId, reached [0]), true);
			// While another milestone waits, closing the prize page calls back for it.
			GivePrize (eventId, current.name + " 里程碑" + landMark.markCount + "奖励", landMark.markPrize, reached.Count > 1);
			Dictionary<string, string> dict = new Dictionary<string, string> ();
			dict.Add (FlurryAgent.EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE_EVENT_ID, eventId.ToString ());
			dict.Add (FlurryAgent.EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE_MARK_INDEX, reached [0].ToString ());
			FlurryAgent.logEvent (FlurryAgent.EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE, dict, false);
			if (reached.Count > 1) {
				return;
			}
		}
		if (eventLocalService.GetUserRankInEvent (eventId) == 0 || eventLocalService.GetEventRankPrizeIsGetReward (eventId)) {
			return;
		}
		new EventServiceAsync ().getAllEventInfo (eventId, eventInfo => new EventServiceAsync ().getServerTime (serverTime => {
			if (eventInfo == null || serverTime == null || eventInfo.endDate > serverTime.nowTime) {
				return;
			}
			// The rank the server answers now: other players may have passed the player since its last run.
			new EventServiceAsync ().getUserRank (ServiceFactory.SharedFactory.GetUserService ().GetUserOpenID (), eventId, userRank => {
				int rank = userRank == null ? 0 : userRank.count;
				foreach (EventFinalRankPrize rankPrize in eventInfo.eventFinalRankPrize ?? new List<EventFinalRankPrize> ()) {
					if (rankPrize.rankStart <= rank && rank <= rankPrize.rankEnd) {
						eventLocalService.GiveEventRankPrize (eventId);
						GivePrize (eventId, eventInfo.name + " 第" + rank + "名奖励", rankPrize.rankPrize, false);
						Dictionary<string, string> dict = new Dictionary<string, string> ();
						dict.Add (FlurryAgent.EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE_EVENT_ID, eventId.ToString ());
						FlurryAgent.logEvent (FlurryAgent.EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE, dict, false);
						return;
					}
				}
			});
		}));
	}

	// The prize page calls back as it closes, and hides itself after (leaving the buttons to the callback): the
	// buttons wake and the next prize is checked in the next frame.
	void RetryMileStonePrize (int eventId)
	{
		DoOnMainThread.ExecuteOnMainThread.Enqueue (() => {
			MyButton.isFreeze = false;
			CheckEventPrize (eventId);
		});
	}

	// The prizes go to the player and show on the prize page: the first alone, unless there are three.
	void GivePrize (int eventId, string desc, IList<EventPrize> prizes, bool needRecall)
	{
		foreach (EventPrize prize in prizes) {
			ServiceFactory.SharedFactory.GetRewardService ().CollectReward (prize.type, prize.count);
		}
		bool isSingle = prizes.Count < 3;
		Hashtable prizeParams = new Hashtable ();
		prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_IS_SINGLE_KEY, isSingle);
		prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_DESC_KEY, desc);
		string[] typeKeys = { EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE0_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE1_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE2_KEY };
		string[] countKeys = { EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE0_COUNT_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE1_COUNT_KEY, EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE2_COUNT_KEY };
		for (int i = 0; i < 3; i++) {
			EventPrize prize = prizes [isSingle ? 0 : i];
			prizeParams.Add (typeKeys [i], prize.type);
			prizeParams.Add (countKeys [i], prize.count);
		}
		prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_PRIZE_IS_NEED_RECALL_KEY, needRecall);
		prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_PRIZE_DELEGATE_KEY, (OnRetryMileStonePrize)RetryMileStonePrize);
		prizeParams.Add (EventPrizeRewardPageController.PRIZE_LINE_PRIZE_EVENT_ID_KEY, eventId);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_GET_REWARD_PANEL_SHOW, prizeParams);
	}
}
