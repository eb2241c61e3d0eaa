/// <summary>
/// Tracks how far one event's prize handout has got, keyed by event id.
/// </summary>
public class EventRankPrizeTeam
	
	{
		public int eventId;
		//记录发放到哪了预发
		public int preGivePrizeIndex;

	}
