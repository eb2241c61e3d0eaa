/*
 * Pet record with display text, raw LitJson skill data, level, ownership flag, and lock and unlock
 * price fields.
 */
using LitJson;

public class Pet
	{
		public string name;
		public int id;
		public int quality;
		public string model;
		public string desc;
		public string image;
		public JsonData skills;
		public int level;
		public bool owned;
		
		public bool isLock;
		public int lockPrice;
		
		public string onLockPriceType;
		public int onLockPrice;
		public int onLockLevel;
	}
