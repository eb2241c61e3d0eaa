/*
 * Rank entries above and below the current user, plus the user's own entry.
 */
using System;
using System.Collections.Generic;

public class NearByRank : Serializable
{
	public IList<EventRank> higherRanks;
	
	public IList<EventRank> lowerRanks;
	
	public EventRank userSelf;
}
