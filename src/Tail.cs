using LitJson;

/// <summary>
/// Price is read together with priceTpye.
/// </summary>
public class Tail
	{
		public int id;
		public string name;
		public bool isBought;
		public int level;
		public int topLevel;
		public int price;
		public string priceTpye;
		
		public string desc;
		
		public string image;
		
		public string model;
		
		public JsonData skills;
		
	}
