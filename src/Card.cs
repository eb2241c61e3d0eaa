/// <summary>
/// Plain data record for one card; id and topStar start at -1 until assigned.
/// </summary>
public class Card
	{
		public int id = -1;
		public int characterId;
		public int level;
		public int star;
		public int topStar = -1;
		public int exp;
	}
