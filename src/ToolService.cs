using System.Collections.Generic;
using LitJson;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// The tools from "ToolData", in TOOL_TYPE order: name, description, and per level (from 0) the cost type (0 coins,
/// else diamonds) and price of reaching it and its value (the duration, for a timed tool). Levels are saved in prefs;
/// the counts the player owns are the user info's tool counts, by TOOL_TYPE number.
/// </summary>
public class ToolService : IToolService
{
	private const string TOOL_LEVEL_KEY = "TOOL_LEVEL_KEY";
	private IList<ToolInGame> tools = new List<ToolInGame>();

	public ToolService() {
		JsonData records = JsonMapper.ToObject(((TextAsset)Resources.Load("ToolData")).text)["tools"];
		for (int i = 0; i < records.Count; i++) {
			ToolInGame tool = new ToolInGame();
			tool.id = i;
			tool.toolType = (TOOL_TYPE)i;
			tool.name = (string)records[i]["name"];
			tool.disc = (string)records[i]["disc"];
			tool.toolData = new List<ToolInGameData>();
			foreach (JsonData level in records[i]["toolData"]) {
				ToolInGameData data = new ToolInGameData();
				data.costType = (int)level[0];
				data.price = (int)level[1];
				data.value = float.Parse(level[2].ToString(), System.Globalization.CultureInfo.InvariantCulture);
				tool.toolData.Add(data);
			}
			tools.Add(tool);
		}
	}

	public IList<ToolInGame> GetAllToolsData() { return tools; }
	public int GetToolLevel(TOOL_TYPE toolType) { return PlayerPrefs.GetInt(TOOL_LEVEL_KEY + (int)toolType); }
	public void UpgradeLevel(TOOL_TYPE toolType) { PlayerPrefs.SetInt(TOOL_LEVEL_KEY + (int)toolType, GetToolLevel(toolType) + 1, true); }

	public MyseriousBox GetMyseriousBox(int myseriousBoxId) { throw new System.NotSupportedException(); }
	public MyseriousBox BuyMyseriousBox() { throw new System.NotSupportedException(); }
	public MyseriousBox GetActiveMyseriousBox() { throw new System.NotSupportedException(); }
	public void UseMyseriousBox() { throw new System.NotSupportedException(); }
	public string[] GetNowActiveMyseriousBoxSkill() { throw new System.NotSupportedException(); }
	public void BuyMyseriousBoxIndex(int myseriousIndex) { throw new System.NotSupportedException(); }

	/// <summary>
	/// No skill of the skill service adds tool time, so the duration is the level's own.
	/// </summary>
	public float GetToolDuration(TOOL_TYPE toolType) { return GetToolTimeWithoutSkill(toolType); }
	public string GetToolIcon(TOOL_TYPE toolType) { throw new System.NotSupportedException(); }
	public float GetToolTimeWithoutSkill(TOOL_TYPE type) { return tools[(int)type].toolData[GetToolLevel(type)].value; }

	public int GetToolCount(TOOL_TYPE toolType) { return ServiceFactory.SharedFactory.GetUserInfoService().GetToolCount((int)toolType); }
	public void AddToolCount(TOOL_TYPE toolType, int delta) { ServiceFactory.SharedFactory.GetUserInfoService().AddToolCount((int)toolType, delta); }
}
