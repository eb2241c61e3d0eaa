/*
 * List of prizes granted at one milestone count within an event.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class EventLandMarkPrize : Serializable
	
	{
		public int eventId;
		public int markCount;
		public IList<EventPrize> markPrize;

	}
