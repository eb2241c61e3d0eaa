/*
 * Declares local storage and lookup for events: the event list, per-event limit counts and status,
 * milestone tasks, reminder events, per-event group, rank and score, rank-prize and daily-push
 * flags, and the last score-update parameters with their success flag.
 */
using System.Collections.Generic;

public interface IEventLocalService
{
	int GetEventTaskIdByEventId(int eventId, int landmark);

	void SetEventList(IList<EventInfo> events);
	
	IList<EventInfo> GetAllEvents();

	int GetEventLimitCount(EventInfo eventInstance, bool isDateChange);

	void SetEventLimitCount(EventInfo eventInstance, int limitCount);

	EventStatus GetEventStatus(EventInfo eventInstance);

	EventInfo GetAssignEventInfo(int eventId);

	bool DateChange(string prefix);

	void BuildEventMilestoneTask(IList<EventInfo> events);

	IList<Task> GetAllMilestoneTask();

	Task GetAssignEventTask(int id);

	EventInfo GetDailyReminderEvent();

	IList<EventInfo> GetCampaignReminderEvents();

	void SaveUnderwayEventId(int eventId);

	int ReadLastUnderwayEventId();

	/// <summary>
	/// Group ids are keyed by both the event id and the user's open id, while rank and score take
	/// only the event id.
	/// </summary>
	int GetUserGroupId(int eventId, string openId);

	void SetUserGroupId(int eventId, string openId, int groupId);

	bool GetEventRankPrizeIsGetReward(int eventId);

	void GiveEventRankPrize(int eventId);

	int GetUserRankInEvent(int eventId);

	void SetUserRankInEvent(int eventId, int rank);
	
	void UpdateEventRankDataSuccess(int eventId);

	bool GetUpdateEventRankDataSuccess(int eventId);

	/// <summary>
	/// The saved and the read-back types differ: UpdateScoreParamJson goes in, UpdateScoreParam
	/// comes out.
	/// </summary>
	void SaveUpdateScoreParm(UpdateScoreParamJson param);

	UpdateScoreParam ReadUPdateScoreParm();

	int GetUserScoreInEvent(int eventId);

	void SetLastUpdateScoreParmSuccess(bool boolean);

	bool GetLastUpdateScoreParmSuccess();

	bool GetDailyEventIsPush(int eventId);

	void PushDailyEventComplete(int eventId);

	bool GetEventMilestoneTaskRewardIsAllGet(int eventId);
}
