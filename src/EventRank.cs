using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// One player's entry on an event leaderboard.
/// </summary>
public class EventRank : Serializable
{
	public int eventId;
	public int eventScore;
	public User user;
	
	//=====多倍显示===
	public float scoreMultiple;//结束时有效
	public IList<TeamMember> team ; //本次配置的席卡
	public int petId ;//结束时有效
	public int petLevel ;//结束时有效
	public int tailId ;//结束时有效
	public int tailLevel ;//结束时有效
	public int badgeId ;//结束时有效
	//===多倍显示====
	
	

}
