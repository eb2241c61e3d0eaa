/*
 * List of prizes for one event, covering the ranks from rankStart to rankEnd.
 */
using System.Collections;
using System.Collections.Generic;

public class EventFinalRankPrize
	{
		public int eventId;
		public int rankStart;
		public int rankEnd;
		public IList<EventPrize> rankPrize;
	}
