/*
 * Maximum distance, score and level, plus the card count and the highest card star.
 */
using System;
public class Stats : Serializable
	{
		public int maxDist;
		public int maxScore;
		public int maxLevel;
		public int cardCount;
		public int maxStar;//席卡最高星级
		
	}
