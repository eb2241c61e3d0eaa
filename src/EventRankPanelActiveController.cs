using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The event leaderboard (活动排行榜页): its first child is the page that show and hide toggle. On show it asks the
/// event server for the top ranks of the event whose detail page opened it; the rows of the wrap content list below (Rank, Name
/// and Score labels) are filled by RefreshRankRow.
/// </summary>
public class EventRankPanelActiveController : MonoBehaviour
{
	public int topN = 50;

	private GameObject controlActive;
	private IList<EventRank> rankList = new List<EventRank>();

	void Start()
	{
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_EVENT_RANK_PANEL_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_EVENT_RANK_PANEL_HIDE);
		controlActive = transform.GetChild(0).gameObject;
	}

	public void EventRankPanelShow(Notification notif)
	{
		controlActive.SetActive(true);
		// The event whose detail page opened the leaderboard.
		int eventId = (int)notif.data[EventActiveController.EVENT_ID_KEY];
		new EventServiceAsync().getEventTopN(ServiceFactory.SharedFactory.GetUserService().GetUserOpenID(), eventId, topN, GetEventTopN);
	}

	public void EventRankPanelHide()
	{
		controlActive.SetActive(false);
	}

	void GetEventTopN(GetEventTopNResult result)
	{
		rankList = result != null ? result.rankList : new List<EventRank>();
		// The rows refill where they stand: the row at -k * itemSize shows index k.
		UIWrapContent list = GetComponentInChildren<UIWrapContent>();
		foreach (Transform row in list.transform)
		{
			RefreshRankRow(row.gameObject, -Mathf.RoundToInt(row.localPosition.y / list.itemSize));
		}
	}

	/// <summary>
	/// Fills the row with the rank, name and score at index; a row past the end of the list is emptied.
	/// </summary>
	public void RefreshRankRow(GameObject row, int index)
	{
		EventRank rank = index < rankList.Count ? rankList[index] : null;
		row.transform.GetChild(0).GetComponent<UILabel>().text = rank != null ? (index + 1).ToString() : "";
		row.transform.GetChild(1).GetComponent<UILabel>().text = rank != null ? rank.user.name : "";
		row.transform.GetChild(2).GetComponent<UILabel>().text = rank != null ? rank.eventScore.ToString() : "";
	}
}
