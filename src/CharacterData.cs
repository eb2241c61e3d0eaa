/// <summary>
/// Character record in which every field, including id and topStart, is a string.
/// </summary>
public class CharacterData
	{
		public string name;
		public string id;
		public string topStart;
		public string model;
		public string desc;
		public string image;
		public string skills;
		
	}
