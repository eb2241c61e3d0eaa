/*
 * Box record with an id, a description and skill data kept as unparsed LitJson data.
 */
using LitJson;

public class MyseriousBox
	{
		public int id;
		public string desc;
		
		public JsonData skill;
	}
