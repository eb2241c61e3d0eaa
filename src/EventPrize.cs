/*
 * Prize type and count; the empty constructor leaves them null and zero.
 */
using System;

public class EventPrize : Serializable

	{
		public string type;
		public int count;

		public EventPrize ()
		{
		}

		public EventPrize (string aType , int aCount)
		{
			type = aType;
			count = aCount ;
		}
	}
