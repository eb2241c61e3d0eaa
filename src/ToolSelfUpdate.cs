/*
 * Drives one tool row of the upgrade page. The row's object name is a number that a fixed table
 * maps to an index into the tool list fetched in Awake. ToolSelfRenewal fills the row's labels,
 * cost sprite and progress bar from that tool's level data. UpdateButtonClick charges coins or
 * diamonds, raises the level and redraws the row. The two notification handlers act only when the
 * posted tool id equals toolId, which SetToolId fills in during Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ToolSelfUpdate : MonoBehaviour {
	
	/// <summary>
	/// X of the first progress segment; each later segment sits barSInterval further right, so
	/// segment 3 sits at 20 + 22.5 * 3 = 87.5.
	/// </summary>
	private int barStartPostitionX = 20;
	private float barSInterval = 22.5f;
	private IList<ToolInGame> allTools;
	/// <summary>
	/// Set by ToolSelfRenewal; true when the tool has no next level to show or buy.
	/// </summary>
	private bool isMax;
	private GameObject progressBar;
	/// <summary>
	/// Index into allTools, not the row name; the notification handlers compare against it.
	/// </summary>
	private int toolId;
	/// <summary>
	/// Segment index toolTopLevel - 1 (here 5) uses the start prefab mirrored on x, so it closes
	/// the end of the bar.
	/// </summary>
	private int toolTopLevel = 6;
	
	void Awake()
	{
		// Registered in Awake rather than Start because Awake runs during Instantiate, so a
		// renewal posted right after the row is created still reaches it.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_TOOL_SELF_RENEWAL);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.MI_TOOL_UPGRADE_FAILED);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.MI_TOOL_UPGRADE_SUCCESS);
		allTools = ServiceFactory.SharedFactory.GetToolService().GetAllToolsData();
		// Child indices are fixed by the row layout: 1 level label, 2 name, 3 effect, 4 next
		// effect, 5 price, 6 cost sprite, 7 progress bar, 12 description.
		progressBar = transform.GetChild(7).gameObject;
	}
	
	void Start () {
		
		SetToolId();
		
			
		
	}
	
	private void SetToolId()
	{
		int id = int.Parse(name);
		int toolIndex = 0;
		// Name to list index: 0→0, 1→3, 2→2, 3→4, 4→1, 5→6; any other number keeps 0, and a
		// non-numeric name makes int.Parse throw. ToolSelfRenewal and UpdateButtonClick repeat
		// this table, so all three must change together.
		if(id == 0)
		{toolIndex = 0;}
		else if(id == 1)
		{toolIndex=3;}
		else if (id == 2)
		{toolIndex=2;}
		else if (id == 3)
		{toolIndex=4;}
		else if (id == 4)
		{ toolIndex=1;}
		else if (id == 5)
		{toolIndex=6;}
		toolId = toolIndex;
		
	}
	
	
	void Update () {
	
	}
	
	public void ToolSelfRenewal()
	{
		Debug.Log("refresh");
		// A row still named ToolUpgradeRow has no numeric name yet, so it returns before int.Parse
		// would throw.
		if(this.name == "ToolUpgradeRow"){
			Debug.LogWarning("Error!!!!!this need Name");
			return;
		}
		
		int id = int.Parse(name);
		int toolIndex = 0;
		if(id == 0)
		{toolIndex = 0;}
		else if(id == 1)
		{toolIndex=3;}
		else if (id == 2)
		{toolIndex=2;}
		else if (id == 3)
		{toolIndex=4;}
		else if (id == 4)
		{ toolIndex=1;}
		else if (id == 5)
		{toolIndex=6;}
		
		ToolInGame tool = allTools[toolIndex];
		int level = ServiceFactory.SharedFactory.GetToolService().GetToolLevel(tool.toolType);
		// Levels are zero-based, so level 0 shows "LV.1".
		transform.GetChild(1).GetComponent<UILabel>().text ="LV."+(level+1).ToString();
		// With 8 level entries, Count - 2 is 6: levels 0 to 5 have a next level, read at
		// toolData[level + 1], and level 6 counts as max.
		if(level < tool.toolData.Count-2) { isMax = false; }
		else { isMax = true; }
		
		transform.GetChild(2).GetComponent<UILabel>().text = tool.name;
		
		transform.GetChild(12).GetComponent<UILabel>().text = tool.disc;
		
		float toolEffect = tool.toolData[level].value;
		transform.GetChild(3).GetComponent<UILabel>().text = toolEffect.ToString();
		
		//progressbar
		if(progressBar.transform.childCount > 0)
		{
			// Destroy is deferred to the end of the frame, so childCount stays the same during the
			// loop and every old segment is removed.
			for(int p = 0; p < progressBar.transform.childCount; p++)
			{
				Destroy(progressBar.transform.GetChild(p).gameObject);
			}
		}
		if(level >= 0)
		{
			// Draws level + 1 segments; level 2 gives three segments at x 20, 42.5 and 65.
			for (int l=0;l<level+1;l++)
	        {
	            GameObject go;
				if(l == 0 || l == toolTopLevel-1) {
					go = (GameObject)Instantiate(Resources.Load("UI/UIPrefab/ToolProgressBarStart"));
				}else {
					go = (GameObject)Instantiate(Resources.Load("UI/UIPrefab/ToolProgressBar"));
				}
	            go.transform.parent = progressBar.transform;
	            go.transform.localScale = Vector3.one;
				if(l == toolTopLevel-1) {
					go.transform.localScale = new Vector3(-1, 1, 1);
				}
	            // Z is copied from the row's own local z.
	            go.transform.localPosition = new Vector3(barStartPostitionX+barSInterval*l, 0, transform.localPosition.z);
	        }
		}
		
		
		// costType 0 is paid in coins, as UpdateButtonClick shows, and gets the jinbi sprite; any
		// other value gets the baoshi sprite.
		if(!isMax)
		{
			float toolNextLevelEffect = tool.toolData[level+1].value;
			transform.GetChild(4).GetComponent<UILabel>().text = toolNextLevelEffect.ToString();
			
			int toolNextLevelPrice = tool.toolData[level+1].price;
			transform.GetChild(5).GetComponent<UILabel>().text = toolNextLevelPrice.ToString();
			
			int type = tool.toolData[level+1].costType;
			string spriteName;
			if(type == 0)
			{
				spriteName = "jinbi";
			}else {
				spriteName = "baoshi";
			}
			transform.GetChild(6).GetComponent<UISprite>().spriteName = spriteName;
		}else {
			// At max the effect, price and cost sprite children and children 8 and 10 are hidden,
			// child 11 is shown, and the next-effect label repeats the current effect.
			transform.GetChild(3).gameObject.SetActive(false);
			transform.GetChild(5).gameObject.SetActive(false);
			transform.GetChild(6).gameObject.SetActive(false);
			transform.GetChild(8).gameObject.SetActive(false);
			transform.GetChild(10).gameObject.SetActive(false);
			transform.GetChild(11).gameObject.SetActive(true);
			float toolNextLevelEffect = tool.toolData[level].value;
			transform.GetChild(4).GetComponent<UILabel>().text = toolNextLevelEffect.ToString();
		}
	}
	
	public void UpdateButtonClick()
	{
		//找到哪个道具
		int id = int.Parse(name);
		int toolIndex = 0;
		if(id == 0)
		{toolIndex = 0;}
		else if(id == 1)
		{toolIndex=3;}
		else if (id == 2)
		{toolIndex=2;}
		else if (id == 3)
		{toolIndex=4;}
		else if (id == 4)
		{ toolIndex=1;}
		else if (id == 5)
		{toolIndex=6;}
		
		
		
		
		
		ToolInGame tool = allTools[toolIndex];
		toolId = toolIndex;
		int level = ServiceFactory.SharedFactory.GetToolService().GetToolLevel(tool.toolType);
		
		// Price and currency come from the next level's entry.
		int costType = tool.toolData[level+1].costType;
		int price = tool.toolData[level+1].price;
		int userMoney;
		
		// On success the balance is reduced before the level is raised; task KPIs then advance,
		// the row redraws and the effect plays. A shortfall only posts a shortage notification.
		if(costType == 0)
		{
			userMoney = ServiceFactory.SharedFactory.GetUserInfoService().GetCoinCount();
			if( userMoney >= price)
			{
				ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(-price);
				ServiceFactory.SharedFactory.GetToolService().UpgradeLevel(tool.toolType);
				IDictionary<string, string> parameters = new Dictionary<string, string>();
				parameters.Add("TOOL_FLURRY_AGENT_UPGARDE_TOOL_ID", toolIndex.ToString());
				// The logged end level matches the label after the upgrade: level 2 before the
				// upgrade logs 4, shown as LV.4.
				parameters.Add("TOOL_FLURRY_AGENT_UPGARDE_TOOL_END_LEVEL", (level+1+1).ToString());
				FlurryAgent.logEvent("TOOL_FLURRY_AGENT_UPGARDE_TOOL", parameters, false);
				ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_UPGRADE_ANY_TOOL_one,1);
				ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_USE_CION,1);
				ToolSelfRenewal();
				StartCoroutine(OpenTexiao());
				UIAudioController.sharedUIAudio().petAndTailUpgradeAudio.Play();
				NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_REFRESH_COIN_COUNT);
			}else {
				Debug.Log("钱都不求够");
				NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_COIN_SHORTAGE);
			}
		}else {
			userMoney = ServiceFactory.SharedFactory.GetUserInfoService().GetDiamondCount();
			if( userMoney >= price)
			{
				ServiceFactory.SharedFactory.GetUserInfoService().AddLocalDiamondCount(-price);
				ServiceFactory.SharedFactory.GetToolService().UpgradeLevel(tool.toolType);
				ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_DIAMONDS_USE, 1);
				ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_UPGRADE_ANY_TOOL_one, 1);
				UIAudioController.sharedUIAudio().petAndTailUpgradeAudio.Play();
				ToolSelfRenewal();
				StartCoroutine(OpenTexiao());
				NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
			}else {
				Debug.Log("钱都不求够");
				NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_DIAMOND_SHORTAGE);
				
			}
		}
		
	}
	
	public void MiDaShiToolUpGradeSuccess(Notification buyInfomation)
	{
		// Every row receives this; only the row whose toolId equals the posted TOOL_ID raises the
		// level, logs, refreshes and plays the effect. No currency is deducted here.
		int id = int.Parse(buyInfomation.data[NotificationConstant.TOOL_ID].ToString());
		if(id == toolId)
		{
			ToolInGame tool = allTools[id];
			int level = ServiceFactory.SharedFactory.GetToolService().GetToolLevel(tool.toolType);
			ServiceFactory.SharedFactory.GetToolService().UpgradeLevel(tool.toolType);
			IDictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("TOOL_FLURRY_AGENT_UPGARDE_TOOL_ID", id.ToString());
			parameters.Add("TOOL_FLURRY_AGENT_UPGARDE_TOOL_END_LEVEL", (level+1+1).ToString());
			FlurryAgent.logEvent("TOOL_FLURRY_AGENT_UPGARDE_TOOL", parameters, false);
			ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_DIAMONDS_USE,1);
			UIAudioController.sharedUIAudio().petAndTailUpgradeAudio.Play();
			ToolSelfRenewal();
			StartCoroutine(OpenTexiao());
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
		}
		
	}
	public void MiDaShiToolUpGradeFailed(Notification buyInfomation)
	{
		int id = int.Parse(buyInfomation.data[NotificationConstant.TOOL_ID].ToString());
		if(id == toolId)
		{
			// Only the matching row shows the failure message, so a single popup appears.
			ConmonPop.passShowSimpleMessage(this,new Vector3(0,0,0),"联网失败",false);
		}
	}
	
	/// <summary>
	/// Spawns the upgrade particle as a child of the row at a fixed local offset and destroys it
	/// one second later.
	/// </summary>
	IEnumerator OpenTexiao()
	{
		GameObject texiao = (GameObject)Instantiate(Resources.Load("particles/daojushengji"));	
		texiao.transform.parent = transform;
		texiao.transform.localScale = Vector3.one;
		
		texiao.transform.localPosition = new Vector3(-218.3826f, -1.139709f, 0);
		
		yield return new WaitForSeconds(1f);
		Destroy(texiao);
	}
}
