/*
 * Draws cheat buttons with immediate-mode GUI. Each click calls the game services directly to
 * change saved progress, currency, tasks, badges or the newbie guide, and the save and data
 * buttons quit the application right after. The text field and its button take a map id and
 * rewrite CHEAT_PUSH_MAP_LOAD_MAP. For ids above 3 they also move the main task line to that id,
 * then GotoLoadTargetScene sets the game mode and loads the scene asynchronously. Start must run
 * first, because it caches the preloader and task service and resets the map key to "0".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PreviewLabs;
using Holoville.HOTween;

/// <summary>
/// 作弊模式下出现的临时按键 
/// </summary>
public class UiGuiButton : MonoBehaviour {

    public static string CHEAT_PUSH_MAP_LOAD_MAP = "CHEAT_PUSH_MAP_LOAD_MAP";
    /// <summary>
    /// The top-row buttons share this y and step 60 pixels in x, so each 60x30 button sits beside
    /// the last.
    /// </summary>
    const float buttonY = 0f;
	string info = string.Empty;
    public string levelPushMapID = string.Empty;
	public IBadgeService badgeService;
	private ITaskService taskService;
	private GameObject preloader;
	
	void Start () {
		// Find returns null if UIPreLoader is absent, and then this line throws.
		preloader = GameObject.Find("UIPreLoader").gameObject;
		 badgeService = ServiceFactory.SharedFactory.GetBadgeService();
		taskService = ServiceFactory.SharedFactory.GetTaskService();
        PreviewLabs.PlayerPrefs.SetString(CHEAT_PUSH_MAP_LOAD_MAP, "0", true);
    }
	
	void Update () {
	}	
	
	/// <summary>
	/// OnGUI can run several times per frame, but GUI.Button returns true only for the click event,
	/// so each action runs once per click.
	/// </summary>
	void OnGUI () {
		if(GUI.Button(new Rect(0,buttonY,60,30), "回档"))
		{
			OperratePrefs.LoadGameSave();
			Application.Quit();
		}
		if(GUI.Button(new Rect(60,buttonY,60,30), "加钻石"))
		{				
			ServiceFactory.SharedFactory.GetUserInfoService().AddLocalDiamondCount(100000);
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
		}
				if(GUI.Button(new Rect(120,buttonY,60,30), "清数据"))
		{                      
			// DeleteAll runs first so that the FIRST_DELETE_ALL_KEY flag written after it
			// survives. This button sets the guide to -1; the next one sets it to 0 and writes no
			// flag.
			PreviewLabs.PlayerPrefs.DeleteAll();
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
			PreviewLabs.PlayerPrefs.SetBool("FIRST_DELETE_ALL_KEY",true,true);
            Application.Quit();			
		}
		if(GUI.Button(new Rect(180,buttonY,60,30), "设新手"))
		{                      
			PreviewLabs.PlayerPrefs.DeleteAll();
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(0);
			Application.Quit();			
		}

		if(GUI.Button(new Rect(240,buttonY,60,30), "升徽章"))
        {
			// The badge reward is claimed before the badge moves on, so the reward belongs to the
			// current badge.
			badgeService.GetBadgeChallangeReward();
			badgeService.UpdateToNextBadge();
        }
		
		//点击完成挑战任务按钮
		if(GUI.Button(new Rect(420,buttonY,60,30), "完挑战"))
		{
			// Acts only in challenge mode. It completes the first unfinished task of the current
			// badge level by filling its progress to the target. It then tweens the player's
			// clockScale to 0 over one second, shows the challenge page and fires the task's
			// skill. The break limits this to one task per click.
			if(ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() == GameMode.CHALLANGE)
			{
				int badgeLevel = ServiceFactory.SharedFactory.GetBadgeService().GetBadgeLevel();
				IList<Task> badgeTasks = ServiceFactory.SharedFactory.GetTaskService().GetBadgeTasks(badgeLevel);
				for(int i = 0; i < badgeTasks.Count; i++)
				{
					if(!ServiceFactory.SharedFactory.GetTaskService().GetTaskIsComplete(badgeTasks[i].id))
					{
						Task chanllengeTask = badgeTasks[i];
						ServiceFactory.SharedFactory.GetTaskService().SetTaskProgressCurrentCount(chanllengeTask.id,chanllengeTask.targetCount);
						ServiceFactory.SharedFactory.GetTaskService().SetTaskIsComplete(chanllengeTask.id,true);
                        HOTween.To(Player.sharedPlayer(), 1f, new TweenParms().Prop("clockScale", 0));
                        NotificationCenter.DefaultCenter.PostNotification(Player.sharedPlayer(), NotificationConstant.INGAME_CHALLENGE_PAGE_SHOW);
                        ServiceFactory.SharedFactory.GetBadgeService().SetCompleteBadgeTask(true);						
						ServiceFactory.SharedFactory.GetSkillService().FireSkillWithTaskID(chanllengeTask.id);
						// Guide index 10 or 11 is set back to 10 at step 9.
						if(JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex()==10 || JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex()==11)
						{
							JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(10);
							JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideStep(9);
						}
						Debug.Log("<color=teal>一键完成挑战任务</color> ");
						break;
					}
				}
			}	
		}
		
		//点击按钮设置挑战球数目为2个
		if(GUI.Button(new Rect(360,buttonY,60,30), "挑战球"))
		{
			UserInfoService.SharedUserInfoService.SetChallangeBallCount(2);
		}
		
		if(GUI.Button(new Rect(420,400,60,30), "11111"))
        {
			// (0 + 1) is appended as the digit 1, so the text contains "进度01".
			string prizeDesc = "作弊-进度0"+(0+1)+"奖励";
			Hashtable taskParams = new Hashtable();
			// Three prize lines go to the reward panel: one t012 and 388 and 200 of t009, not
			// single-line and not recalled.
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_IS_SINGLE_KEY,false);
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_DESC_KEY,prizeDesc);
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE0_KEY,"t012");
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE0_COUNT_KEY,1);
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE1_KEY,"t009");
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE1_COUNT_KEY,388);
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE2_KEY,"t009");
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_PRIZE_TYPE2_COUNT_KEY,200);
			taskParams.Add(EventPrizeRewardPageController.PRIZE_LINE_PRIZE_IS_NEED_RECALL_KEY,false);
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_GET_REWARD_PANEL_SHOW,taskParams);
			Debug.Log("<color=teal>解锁当前主线任务</color> ");
		}

		if(GUI.Button(new Rect(300,buttonY,60,30), "做主线"))
		{
			Task mainTask = ServiceFactory.SharedFactory.GetTaskService().GetCurrentMainTask();
			// Progress is filled to the target before the task is marked complete; the reward is
			// not touched.
			ServiceFactory.SharedFactory.GetTaskService().SetTaskProgressCurrentCount(mainTask.id,mainTask.targetCount);
			ServiceFactory.SharedFactory.GetTaskService().SetTaskIsComplete(mainTask.id,true);
			Debug.Log("<color=teal>解锁当前主线任务</color> ");
		}

		// TextField returns the edited text each frame, so assigning it back keeps the typed
		// input.
		levelPushMapID = GUI.TextField(new Rect(0,600,100,30), levelPushMapID);
        if (GUI.Button(new Rect(100, 600, 100, 30), "进推图地图"))
        {
            // The text field must hold an integer, else the button does nothing.
            int targetId;
            if (!int.TryParse(levelPushMapID, out targetId))
            {
                return;
            }
            // Ids 0 to 3 overwrite this value with "level_map" just below.
            PreviewLabs.PlayerPrefs.SetString(CHEAT_PUSH_MAP_LOAD_MAP, "level_map_" + levelPushMapID, true);

            // 挑战模式
            if (targetId >= 0 && targetId <= 3)
            {
                PreviewLabs.PlayerPrefs.SetString(CHEAT_PUSH_MAP_LOAD_MAP, "level_map", true);
            }
            // 推图模式
            else
            {
                // 强制主线任务进度到执行作弊的进度
                IList<int> taskIds = new List<int>();
                // mainTaskId keeps the task from before the step change, so the reward flag set at
                // the end goes to that old task. GetCurrentMainTask is called again after
                // SetMainTasksStep to get the new one.
                Task mainTask = taskService.GetCurrentMainTask();
                int mainTaskId = mainTask.id;
                taskIds.Add(mainTaskId);
                taskService.ReduceUnactiveTask(taskIds);

                // 设置主线进度
                int mainTaskStepId = taskService.GetTargetMainTaskStepById(targetId);
                taskService.SetMainTasksStep(mainTaskStepId);

                // 将主线 Task 添加到已激活字典
                IList<int> activeTasksIdList = new List<int>();
                activeTasksIdList.Add(taskService.GetCurrentMainTask().id);
                taskService.AddActiveTask(activeTasksIdList);

                // 不发奖
                taskService.SetTaskIsGetReward(mainTaskId, true);
            }
            StartCoroutine(GotoLoadTargetScene(targetId));
            Debug.Log("<color=teal>进入当前输入levelmap</color> ");
        }
    }
	
	
	IEnumerator GotoLoadTargetScene(int targetId)
	{
        // The preloader is shown before any service calls, and the 0.05 second wait lets at least
        // one frame render before loading starts.
        preloader.transform.GetChild(0).gameObject.SetActive(true);
        // 挑战模式
        if (targetId < 5000)
        {
            ServiceFactory.SharedFactory.GetGameModeService().SetLastGameMode(GameMode.NORMAL);
            ServiceFactory.SharedFactory.GetSkillService().SetAllGameSkillList();            
            ServiceFactory.SharedFactory.GetGameModeService().SetCurrentGameMode(2);
        }
        // 推图
        else
        {
            ServiceFactory.SharedFactory.GetGameModeService().SetLastGameMode(GameMode.NORMAL);
            ServiceFactory.SharedFactory.GetSkillService().SetAllGameSkillList();
            ServiceFactory.SharedFactory.GetGameModeService().SetCurrentGameMode(16);
        }
        ServiceFactory.SharedFactory.GetTaskService().ResetDisposableTasks();
		ScrollViewContainer.scrollViews.Clear();
		yield return new WaitForSeconds(0.05f);
		AsyncOperation async;
		// Every branch loads the same scene. Ids outside the listed ranges, such as 4 or 5100,
		// also log an error and then load it too.
		if((targetId >= 5000 && targetId <= 5019)
			||((targetId >= 5060 && targetId <= 5069) || targetId == 0))
		{
			async = Application.LoadLevelAsync("sceneRoadBlock_yu_0320");
		}else if((targetId >= 5020 && targetId <= 5029)
			|| ((targetId >= 5080 && targetId <= 5089) || targetId == 1))
		{
			async = Application.LoadLevelAsync("sceneRoadBlock_yu_0320");
		}else if((targetId >= 5040 && targetId <= 5049)
			|| ((targetId >= 5090 && targetId <= 5099) || targetId == 2))
		{
			async = Application.LoadLevelAsync("sceneRoadBlock_yu_0320");
		}else if((targetId >= 5030 && targetId <= 5039)
			|| ((targetId >= 5050 && targetId <= 5059)
			    ||(targetId >= 5070 && targetId <= 5079) || targetId == 3))
		{
			async = Application.LoadLevelAsync("sceneRoadBlock_yu_0320");
		}
		else
		{
			Debug.LogError("干啥幺蛾子，输错了");
			async = Application.LoadLevelAsync("sceneRoadBlock_yu_0320");
		}	
		// Yielding the AsyncOperation resumes this coroutine only once loading has finished.
		yield return async;
	}
	
	/// <summary>
	/// Waits one second, then loads UI_0320_Final asynchronously.
	/// </summary>
	IEnumerator GotoLoadScene()
	{
		yield return new WaitForSeconds(1f);
		AsyncOperation async = Application.LoadLevelAsync("UI_0320_Final");
		yield return async;
	}
}
