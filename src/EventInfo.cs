/*
 * Describes one event: its text, its start and end dates, a daily time window, participation
 * limits, its milestone and final-rank prize lists, and score multipliers keyed by character, pet
 * and tail ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class EventInfo : Serializable
{
	public int eventId;
	public string name;
	public string desc;
	public string ruleDesc;

	/// <summary>
	/// These dates cover the whole event, while the daily hour and minute fields below set a
	/// separate window within each day.
	/// </summary>
	public DateTime  startDate;
	public DateTime endDate;
	public int eventType;
	public string markType;
	public IList<EventLandMarkPrize> eventLandMarkPrize;
	public IList<EventFinalRankPrize> eventFinalRankPrize;
	public string eventBackGroundName;
	public int limitCount;
	public int limitType;
	public int dailyStartTimeHhour;
	public int dailyStartTimeMinute;
	public int dailyEndTimeHour;
	public int dailyEndTimeMinute;
	
	/// <summary>
	/// Five numbered pairs, 0 to 4, each link a character id to its score multiplier; pets and
	/// tails below get two pairs each, numbered from 1.
	/// </summary>
	public int scoreMutipleCharacterId0;
	public float characterScoreMutiple0;
	
	public int scoreMutipleCharacterId1;
	public float characterScoreMutiple1;
	
	public int scoreMutipleCharacterId2;
	public float characterScoreMutiple2;
	
	public int scoreMutipleCharacterId3;
	public float characterScoreMutiple3;
	
	public int scoreMutipleCharacterId4;
	public float characterScoreMutiple4;
	
	public int activeType;
	public string lvMap;
	
	public int scoreMutiplePetId1;
	public float petScoreMutiple1;
	
	public int scoreMutiplePetId2;
	public float petScoreMutiple2;
	
	public int scoreMutipleTailId1;
	public float tailScoreMutiple1;
	
	public int scoreMutipleTailId2;
	public float tailScoreMutiple2;
	/// <summary>
	/// 1:在排行榜界面显示里程碑奖励
	/// </summary>
	public int prizeFromLandMark;
	
}
