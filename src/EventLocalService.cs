/*
 * Keeps the event list only in memory and every per-event value in prefs. Each value is stored
 * under a fixed key constant with the event id (and, for groups, the open id) appended as text, so
 * one constant serves every event. The list is whatever SetEventList last handed in, and nothing
 * here saves or reloads it. Score uploads keep the last parameters saved, the best score per event
 * and a success flag that callers set on their own. Milestone tasks get negative ids worked out
 * from the event id.
 */
using System.Collections.Generic;
using LitJson;
using PreviewLabs;

/// <summary>
/// What the game keeps of the events: the list the event server last gave (for this run), and per event the player's
/// limit count, group, last score, rank, prize and upload flags, saved in prefs. netStat tells whether the event list
/// and its pictures last came through.
/// </summary>
public class EventLocalService : IEventLocalService
{
	/// <summary>
	/// Static, so one value is shared by every instance and can be read without the service.
	/// </summary>
	public static bool netStat;

	private const string EVENT_LIMIT_COUNT_KEY = "EVENT_LIMIT_COUNT_KEY";
	private const string UNDERWAY_EVENT_ID_KEY = "UNDERWAY_EVENT_ID_KEY";
	private const string USER_GROUP_ID_KEY = "USER_GROUP_ID_KEY";
	private const string EVENT_RANK_PRIZE_KEY = "EVENT_RANK_PRIZE_KEY";
	private const string USER_RANK_KEY = "USER_RANK_KEY";
	private const string UPDATE_RANK_SUCCESS_KEY = "UPDATE_RANK_SUCCESS_KEY";
	private const string UPDATE_SCORE_PARAM_KEY = "UPDATE_SCORE_PARAM_KEY";
	private const string USER_SCORE_KEY = "USER_SCORE_KEY";
	private const string UPDATE_SCORE_PARAM_SUCCESS_KEY = "UPDATE_SCORE_PARAM_SUCCESS_KEY";
	private const string DAILY_EVENT_PUSH_KEY = "DAILY_EVENT_PUSH_KEY";

	/// <summary>
	/// Starts empty, so reads made before SetEventList get an empty list rather than null.
	/// </summary>
	private IList<EventInfo> events = new List<EventInfo>();

	// A milestone's task id, below zero apart from the game's own tasks: its event's id and its index among the event's
	// milestones (fewer than a hundred).
	public int GetEventTaskIdByEventId(int eventId, int landmark)
	{
		// Event 3 with milestone 0 gives -301 and with milestone 99 gives -400, while event 4 with
		// milestone 0 gives -401, so ids from different events never overlap while milestones stay
		// below a hundred.
		return -(eventId * 100 + landmark + 1);
	}

	public void SetEventList(IList<EventInfo> events)
	{
		// Keeps the caller's list itself, so later changes the caller makes to it show up here.
		this.events = events;
	}

	public IList<EventInfo> GetAllEvents()
	{
		return events;
	}

	public int GetEventLimitCount(EventInfo eventInstance, bool isDateChange)
	{
		throw new System.NotSupportedException();
	}

	public void SetEventLimitCount(EventInfo eventInstance, int limitCount)
	{
		// The event id is appended as text, so event 7 is stored under "EVENT_LIMIT_COUNT_KEY7".
		PlayerPrefs.SetInt(EVENT_LIMIT_COUNT_KEY + eventInstance.eventId, limitCount, true);
	}

	public EventStatus GetEventStatus(EventInfo eventInstance)
	{
		throw new System.NotSupportedException();
	}

	public EventInfo GetAssignEventInfo(int eventId)
	{
		// Searches only the in-memory list; an id not in it gives the default, which is null for a
		// class.
		return System.Linq.Enumerable.FirstOrDefault(events, e => e.eventId == eventId);
	}

	public bool DateChange(string prefix)
	{
		throw new System.NotSupportedException();
	}

	public void BuildEventMilestoneTask(IList<EventInfo> events)
	{
		throw new System.NotSupportedException();
	}

	public IList<Task> GetAllMilestoneTask()
	{
		throw new System.NotSupportedException();
	}

	public Task GetAssignEventTask(int id)
	{
		throw new System.NotSupportedException();
	}

	public EventInfo GetDailyReminderEvent()
	{
		throw new System.NotSupportedException();
	}

	public IList<EventInfo> GetCampaignReminderEvents()
	{
		throw new System.NotSupportedException();
	}

	public void SaveUnderwayEventId(int eventId)
	{
		PlayerPrefs.SetInt(UNDERWAY_EVENT_ID_KEY, eventId, true);
	}

	public int ReadLastUnderwayEventId()
	{
		// One value for all events; each save overwrites the last.
		return PlayerPrefs.GetInt(UNDERWAY_EVENT_ID_KEY);
	}

	public int GetUserGroupId(int eventId, string openId)
	{
		// The key takes both the event id and the open id, so every account keeps its own group in
		// each event.
		return PlayerPrefs.GetInt(USER_GROUP_ID_KEY + eventId + openId);
	}

	public void SetUserGroupId(int eventId, string openId, int groupId)
	{
		PlayerPrefs.SetInt(USER_GROUP_ID_KEY + eventId + openId, groupId, true);
	}

	public bool GetEventRankPrizeIsGetReward(int eventId)
	{
		return PlayerPrefs.GetBool(EVENT_RANK_PRIZE_KEY + eventId);
	}

	public void GiveEventRankPrize(int eventId)
	{
		// Nothing here clears this flag once it is set.
		PlayerPrefs.SetBool(EVENT_RANK_PRIZE_KEY + eventId, true, true);
	}

	public int GetUserRankInEvent(int eventId)
	{
		return PlayerPrefs.GetInt(USER_RANK_KEY + eventId);
	}

	public void SetUserRankInEvent(int eventId, int rank)
	{
		PlayerPrefs.SetInt(USER_RANK_KEY + eventId, rank, true);
	}

	public void UpdateEventRankDataSuccess(int eventId)
	{
		PlayerPrefs.SetBool(UPDATE_RANK_SUCCESS_KEY + eventId, true, true);
	}

	public bool GetUpdateEventRankDataSuccess(int eventId)
	{
		return PlayerPrefs.GetBool(UPDATE_RANK_SUCCESS_KEY + eventId);
	}

	public void SaveUpdateScoreParm(UpdateScoreParamJson param)
	{
		PlayerPrefs.SetString(UPDATE_SCORE_PARAM_KEY, JsonMapper.ToJson(param), true);
		// A saved best of 500 and a new score of 300 leaves 500, while 700 replaces it; the
		// parameters themselves are kept only for the latest upload, under one key for all events.
		PlayerPrefs.SetInt(USER_SCORE_KEY + param.eventId, System.Math.Max(param.score, GetUserScoreInEvent(param.eventId)), true);
	}

	// The player's best score in the event, the one the server ranks.
	public int GetUserScoreInEvent(int eventId)
	{
		return PlayerPrefs.GetInt(USER_SCORE_KEY + eventId);
	}

	public UpdateScoreParam ReadUPdateScoreParm()
	{
		return JsonMapper.ToObject<UpdateScoreParam>(PlayerPrefs.GetString(UPDATE_SCORE_PARAM_KEY));
	}

	public void SetLastUpdateScoreParmSuccess(bool boolean)
	{
		// A separate flag: saving new parameters does not reset it, so callers set it after each
		// upload.
		PlayerPrefs.SetBool(UPDATE_SCORE_PARAM_SUCCESS_KEY, boolean, true);
	}

	public bool GetLastUpdateScoreParmSuccess()
	{
		return PlayerPrefs.GetBool(UPDATE_SCORE_PARAM_SUCCESS_KEY);
	}

	public bool GetDailyEventIsPush(int eventId)
	{
		return PlayerPrefs.GetBool(DAILY_EVENT_PUSH_KEY + eventId);
	}

	public void PushDailyEventComplete(int eventId)
	{
		PlayerPrefs.SetBool(DAILY_EVENT_PUSH_KEY + eventId, true, true);
	}

	public bool GetEventMilestoneTaskRewardIsAllGet(int eventId)
	{
		throw new System.NotSupportedException();
	}
}
