/*
 * In-game tool definition with a type and a list of cost, price and value entries.
 */
using System.Collections.Generic;

public class ToolInGame
{
	public int id;
	public TOOL_TYPE toolType;
	
	public string name;
	public string disc;
	
	public IList<ToolInGameData> toolData;
}

public class ToolInGameData
{
	public int costType;
	public int price;
	public float value;
}
