/*
 * Declares the field sets for event-related requests and replies, most of them paired as Param and
 * Result classes: listing events, server time, joining an event, score updates and rank queries.
 * Each class derives from Serializable and holds only public fields, with no methods.
 */
using UnityEngine;
using System.Collections;
using System;

public class GetActiveEventInfoListParam : Serializable
{
	public int nothing;
}

public class GetActiveEventInfoListResult : Serializable
{
	/// <summary>
	/// As a reference-typed field, this list is null until something assigns it.
	/// </summary>
	public System.Collections.Generic.IList<EventInfo> eventList;
}

public class GetServerTimeParam : Serializable
{
	public int nothing;
}

public class GetServerTimeResult : Serializable
{
	/// <summary>
	/// DateTime is a value type, so an unset field holds DateTime.MinValue rather than null.
	/// </summary>
	public DateTime nowTime;
}

public class GetAllEventInfoParam : Serializable
{
	public int eventId;
}

public class JoinEventParam : Serializable
{
	public string openId;
	public int eventId;
	public string userName;
	public string userIcon;
}

public class JoinEventResult : Serializable
{
	public int groupId;
}

public class UpdateScoreParam : Serializable
{
	public string openId;
	public int eventId;
	public int score;
	public float scoreMultiple;
	/// <summary>
	/// The four member slots are separate fields, not a list, so a score update carries exactly
	/// four of them.
	/// </summary>
	public int member1;
	public int member2;
	public int member3;
	public int member4;
	public int petId;
	public int petLevel;
	public int tailId;
	public int tailLevel;
	public int badgeId;
}

public class UpdateScoreResult : Serializable
{
	public int userRank;
	public int eventId;
}

public class GetRankParam : Serializable
{
	public string openId;
	public int eventId;
}

public class GetEventTopNParam : Serializable
{
	public string openId;
	public int eventId;
	public int topN;
}

public class GetEventTopNResult : Serializable
{
	public System.Collections.Generic.IList<EventRank> rankList;
}

public class GetUserRankParam : Serializable
{
	public int eventId;
	public string openId;
}

public class GetUserRankResult : Serializable
{
	public int count;
	public int eventId;
	public int groupNum;
}
