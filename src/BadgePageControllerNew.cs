/*
 * Builds and runs the badge page. BadgePanelShow instantiates the page prefab, InitializeData
 * caches its sections by child index, and RefreshBadgeTask picks the challenge layout or the
 * locked layout and fills cards for the current and next badge level. In the challenge layout,
 * RefreshAblePage reconciles the active badge task with the task and badge services and builds one
 * row per task. It announces the active task through UI_SHOW_CHALLANGE_BALL notifications keyed by
 * the two constants below. firstUnCompleteTaskId is state shared by refresh, RefreshTime and the
 * challenge-start coroutine. HomeControler.popupCount is raised on each show and lowered on hide
 * or upgrade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BadgePageControllerNew : MonoBehaviour
{
	private ITaskService taskService;
	private IBadgeService badgeService;
	private IChallangeBallService challangeBallService;
	/// <summary>
	/// Root of the instantiated page; the four objects below are its children 0 to 3, cached by
	/// InitializeData and valid only after BadgePanelShow has built a page.
	/// </summary>
	private GameObject badgeActiveController;
	private GameObject preloader;
	private GameObject unableToChallange;
	private GameObject ChallangeTask;
	private GameObject unableToChallangeBg;
	private GameObject ChallangeTaskBg;
	private float challangeBallRate;
	/// <summary>
	/// -1 means no active task. InitializeData resets it, and RefreshAblePage sets it to the first
	/// incomplete task of the level. RefreshTime and ReduceChallengeBallTexiao only repost it.
	/// </summary>
	private int firstUnCompleteTaskId;
	/// <summary>
	/// Hashtable keys for the payload of UI_SHOW_CHALLANGE_BALL: the active task id, and whether
	/// that task has just become active.
	/// </summary>
	public static string FIRST_UNCOMPLETE_TASK_ID_KEY = "FIRST_UNCOMPLETE_TASK_ID_KEY";
	public static string BADGE_TASK_IS_NEW_KEY = "BADGE_TASK_IS_NEW_KEY";
	
	private Vector3 InitialPosition = new Vector3(0, 80, 0);         //普通任务的位置刷新的初始位置{0,80,0}
	/// <summary>
	/// The two challenge balls of the active row sit at x 114 and 114 + 73 = 187 inside their
	/// container.
	/// </summary>
	private Vector3 ChallangeBallInitialPosition = new Vector3(114, 0, 0);     //刷新的任务球的初始位置

	private void Awake()
	{
		//初始化发送页面指令
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_BADGE_PANEL_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_BADGE_PANEL_HIDE);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_BADGE_PANEL_HIDE_PUSH_MAP);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_UPDATE_BADGE_PAGE_SHOW);
	}
	// Use this for initialization
	private void Start ()
	{
		// Registered in Start, next to the service lookups, rather than in Awake with the panel
		// show and hide observers.
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_START_CHALLANGE);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_REFRESH_TIME);
		taskService = ServiceFactory.SharedFactory.GetTaskService();
		badgeService = ServiceFactory.SharedFactory.GetBadgeService();
		challangeBallService = ServiceFactory.SharedFactory.GetChallangeBallService();
		// First child of the scene object named "UIPreLoader"; ReduceChallengeBallTexiao shows it
		// just before the challenge game starts.
		preloader = GameObject.Find("UIPreLoader").transform.GetChild(0).gameObject;
	}
	
	/// <summary>
	/// 初始化控件
	/// </summary>
	private void InitializeData()
	{
		// Children are read by position, so these indices must match the layout of the
		// BadgePageContainerNew prefab.
		badgeActiveController = transform.GetChild(0).gameObject;
		unableToChallange = badgeActiveController.transform.GetChild(0).gameObject;
		ChallangeTask = badgeActiveController.transform.GetChild(1).gameObject;
		unableToChallangeBg = badgeActiveController.transform.GetChild(2).gameObject;
		ChallangeTaskBg = badgeActiveController.transform.GetChild(3).gameObject;
		firstUnCompleteTaskId = -1;
	}

	// 接受显示面板的指令    
	// ------------------------------------------------------------------
	//                 BadgePanelShow
	// ------------------------------------------------------------------
	public void BadgePanelShow()
	{
		// Balanced by the decrements in BadgePanelHide, BadageHideInPushMap and UpgradeBadge.
		HomeControler.popupCount++;
		if (transform.childCount > 0)
		{
			for (int i = 0; i < transform.childCount; i++)
			{
				// Destroy only takes effect at the end of the frame, so the old page would still
				// be child 0 when InitializeData runs.
				Destroy(transform.GetChild(i).gameObject);
			}
			// Detaching the doomed children at once lets the new page become child 0 in the same
			// frame.
			transform.DetachChildren();
		}
		//设置页面
		GameObject page = Instantiate(Resources.Load("PagePrefab/BadgePageContainerNew")) as GameObject;
		// The z of -100 places the page in front of the objects at its parent's depth.
		page.transform.parent = transform;
		page.transform.localScale = Vector3.one;
		page.transform.localPosition = new Vector3(0, 0, -100);

		InitializeData();
		RefreshBadgeTask();
	}
	/// <summary>
	/// 隐藏push奖励地图上勋章
	/// </summary>
	public void BadageHideInPushMap()
	{
		// Unlike BadgePanelHide, this checks for a page first, so the count drops only when a page
		// was actually destroyed.
		Debug.LogError("....................................in");
		if (transform.childCount > 0)
		{
			HomeControler.popupCount--;
			Destroy(transform.GetChild(0).gameObject);
		}
		
	}
	// 接受消失面板的指令
	public void BadgePanelHide()
	{
		// Assumes a page is present. It does not detach the child, so childCount stays unchanged
		// until the end of the frame.
		Destroy(transform.GetChild(0).gameObject);
		HomeControler.popupCount--;
		UIPreloader.isLastChallenge = false;
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_HOME_ACTIVE_SHOW);
	}

	
	/// <summary>
	/// 刷新勋章界面任务信息
	/// </summary>
	public void RefreshBadgeTask()
	{
		int badgeLevel = badgeService.GetBadgeLevel();
		Debug.LogError("badgeLevel    "+badgeLevel);

		RereshPlayerIconInBadge();
		// Both branches toggle the same four sections in opposite states. They fill the cards for
		// badgeLevel and badgeLevel + 1, so at level 6 the second card is level 7 and
		// SetBadgeItemData hides it.
		if (badgeService.GetCanDoBadgeChallange())
		{
			unableToChallange.SetActive(false);
			ChallangeTask.SetActive(true);
			unableToChallangeBg.SetActive(false);
			ChallangeTaskBg.SetActive(true);
			RefreshAblePage(badgeLevel);
			GameObject tempBadgeItemContainObject = ChallangeTask.transform.GetChild(0).gameObject;
			tempBadgeItemContainObject.SetActive(true);
			for (int i = 0; i < 2; i++)
			{
				GameObject tempBadgeItemObject = tempBadgeItemContainObject.transform.GetChild(i).gameObject;
				SetBadgeItemData(tempBadgeItemObject, badgeLevel+i);
			}
		}
		else
		{
			unableToChallange.SetActive(true);
			ChallangeTask.SetActive(false);
			unableToChallangeBg.SetActive(true);
			ChallangeTaskBg.SetActive(false);
			RefreshUnablePage(badgeLevel);
			float badgeScoreMultiple = badgeService.GetBadgeRequiredScoreMultiple(badgeLevel);
			float userScoreMultiple = UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier(false);
			// The locked layout shows the score multiple the current level requires, with one
			// decimal; for example, 2 becomes "2.0".
			unableToChallange.transform.GetChild(0).GetChild(3).GetChild(1).GetChild(4).GetComponent<UILabel>().text = badgeScoreMultiple.ToString("f1");
			unableToChallange.transform.GetChild(0).GetChild(3).GetChild(2).gameObject.SetActive(false);
			GameObject tempBadgeItemContainObject = unableToChallange.transform.GetChild(0).gameObject;
			tempBadgeItemContainObject.SetActive(true);
			for (int i = 0; i < 2; i++)
			{
				GameObject tempBadgeItemObject = tempBadgeItemContainObject.transform.GetChild(i).gameObject;
				SetBadgeItemData(tempBadgeItemObject, badgeLevel+i);
			}
		}
		
	}

	
	/// <summary>
	/// 刷新勋章条目的信息
	/// </summary>
	/// <param name="badgeItem"></param>
	/// <param name="nowBadageLevel"></param>
	public void SetBadgeItemData(GameObject badgeItem, int nowBadageLevel)
	{
		// nowBadageLevel is the card's level, and badgeLevel is the player's current level read
		// again from the service.
		int badgeLevel = badgeService.GetBadgeLevel();
		// Levels above 6 have no card. The card is hidden, and its container's third child (index
		// 2) is shown instead.
		if (nowBadageLevel > 6)
		{
			badgeItem.SetActive(false);
			badgeItem.transform.parent.GetChild(2).gameObject.SetActive(true);
		}
		else
		{
			badgeItem.transform.GetChild(0).GetComponent<UISprite>().spriteName = "huizhang_" + nowBadageLevel;
			badgeItem.transform.GetChild(1).GetComponent<UILabel>().text = badgeService.GetNextBadgeName(nowBadageLevel);
			string rewardDescription = badgeService.GetRewardDescription(nowBadageLevel);
			float badgeScoreMultiple = badgeService.GetBadgeScoreMultiple(nowBadageLevel);
			badgeItem.transform.GetChild(2).GetComponent<UILabel>().text = rewardDescription;
			badgeItem.transform.GetChild(3).GetComponent<UILabel>().text = "分数加成 +" + badgeScoreMultiple;
			// A reward description of a single space means no reward line, so the score label is
			// moved down to y -95.
			if (rewardDescription == " ")
			{
				badgeItem.transform.GetChild(3).localPosition = new Vector3(badgeItem.transform.GetChild(3).localPosition.x, -95f, 0);
			}

			// Children 4 and 5 appear only on a card above the player's level while no challenge
			// is available. On the level-6 card they stay hidden, and the score label (child 3) is
			// hidden too.
			if (badgeLevel >= nowBadageLevel)
			{
				
				badgeItem.transform.GetChild(4).gameObject.SetActive(false);
				badgeItem.transform.GetChild(5).gameObject.SetActive(false);
			}
			else if (badgeService.GetCanDoBadgeChallange())
			{
				badgeItem.transform.GetChild(4).gameObject.SetActive(false);
				badgeItem.transform.GetChild(5).gameObject.SetActive(false);
			}
			else
			{
				badgeItem.transform.GetChild(4).gameObject.SetActive(true);
				badgeItem.transform.GetChild(5).gameObject.SetActive(true);
				if (nowBadageLevel == 6)
				{
					badgeItem.transform.GetChild(4).gameObject.SetActive(false);
					badgeItem.transform.GetChild(5).gameObject.SetActive(false);
					badgeItem.transform.GetChild(3).gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// 达到等级的徽章图片
	/// </summary>
	public static string GetBadgeSpriteName(int badgeLevel)
	{
		if (badgeLevel == 0)//未点亮的
		{
			return "wood";
		}
		else if (badgeLevel == 1)
		{
			return "qingtong";
		}
		else if (badgeLevel == 2)
		{
			return "baiyin";
		}
		else if (badgeLevel == 3)
		{
			return "huangjin";
		}
		else if (badgeLevel == 4)
		{
			return "bojin";
		}
		else if (badgeLevel == 5)
		{
			return "zuanshi";
		}
		else if (badgeLevel == 6)
		{
			return "wangzhe";
		}
		else if (badgeLevel == 7)
		{
			return "arisi";
		}
		else if (badgeLevel == 8)
		{
			return "aboluo";
		}
		else if (badgeLevel == 9)
		{
			return "yadianna";
		}
		return null;
	}
	///刷新界面公共部分的信息
	public void RefreshComomMessage(GameObject controller,int badgeLevel)
	{
		controller.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = ServiceFactory.SharedFactory.GetUserService().GetUserNikeName();
		controller.transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<UILabel>().text =  UserInfoService.SharedUserInfoService.GetBaseScoreMultiplier(false).ToString("f1");
		// The header icon stops at huizhang_5, so levels 6 and above show huizhang_5.
		if (badgeLevel >= 5)
		{
			controller.transform.GetChild(1).GetChild(3).GetComponent<UISprite>().spriteName = "huizhang_5";
		}
		else
		{
			controller.transform.GetChild(1).GetChild(3).GetComponent<UISprite>().spriteName = "huizhang_" + badgeLevel;
		}
	}

	// 刷新界面显示不能勋章界面
	public void RefreshUnablePage(int badgeLevel)
	{
		RefreshComomMessage(unableToChallange,badgeLevel);
	}
	
	// 设置挑战球的状态
	private IEnumerator SetChallangeBall(int firstUnCompleteTaskId,bool isNewTask)
	{
		// yield null posts on the next frame. By then, the ball prefabs instantiated in the same
		// RefreshAblePage call have run Start.
		yield return null;
		Hashtable data = new Hashtable();
		data.Add(FIRST_UNCOMPLETE_TASK_ID_KEY,firstUnCompleteTaskId);
		data.Add(BADGE_TASK_IS_NEW_KEY,isNewTask);
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_SHOW_CHALLANGE_BALL,data);
	}

	/// <summary>
	/// The tick animation for a task that has just been completed. The particle plays for 1 s after
	/// a 0.5 s delay, then the completion flag is cleared and the tick shown. If the level is
	/// finished, the level-up notification follows 0.2 s later.
	/// </summary>
	private IEnumerator YieldShowCompleteMark(GameObject lastCompleteChallange, bool allChallangeComplete)
	{
		yield return  new WaitForSeconds(0.5f);
		GameObject texiao = (GameObject)GameObject.Instantiate(Resources.Load("particles/dagou"));
		texiao.transform.parent = lastCompleteChallange.transform.GetChild(3).transform;
		texiao.transform.localScale = Vector3.one;
		texiao.transform.localPosition = new Vector3(209.0969f, 0.4412346f, 0);
		yield return  new WaitForSeconds(1f);
		GameObject.Destroy(texiao);
		Debug.Log(" 进了这里喵？");
		// Clearing the flag keeps a later refresh from animating the same completion again.
		badgeService.SetCompleteBadgeTask(false);
		lastCompleteChallange.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		if (allChallangeComplete)
		{
			Debug.Log(" 进了这里喵？");
			ShowUpdateBadgeLevel();
		}
	}

	private void ShowUpdateBadgeLevel()
	{
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_UPDATE_BADGE_PAGE_SHOW);
	}
	
	/// <summary>
	/// (可以挑战的界面)
	/// 刷新界面显示有挑战任务的界面
	/// </summary>
	/// <param name="badgeLevel"></param>
	public void RefreshAblePage(int badgeLevel)   //可领取的Page
	{
		RefreshComomMessage(ChallangeTask ,badgeLevel);

		
		
		// Tasks come in list order. Row numbers shown on screen are the index + 1.
		IList<Task> badgeTasks = taskService.GetBadgeTasks(badgeLevel);//从数据库中调取出目前状态下的信息
		GameObject tempBadgeBallContainerObject = ChallangeTask.transform.GetChild(2).GetChild(0).gameObject;
		
		
		//循环badgeTasks任务获取firstUncompleteTaskId
		for (int i = 0; i < badgeTasks.Count; i++)
		{
			if (!taskService.GetTaskIsComplete(badgeTasks[i].id))
			{
				firstUnCompleteTaskId = badgeTasks[i].id;
				break;
			}
		}
		//获取lastActiveTaskId
		int lastActiveTaskId = badgeService.GetLastActiveBadgeTaskId();

		bool isNew = false;
		bool allChallangeComplete = false;
		// On the first visit to a level, no task was recorded, so the first incomplete task is
		// recorded and activated.
		if (lastActiveTaskId == -1)
		{
			isNew = true;
			Debug.Log(firstUnCompleteTaskId + "目前任务");
			Debug.Log(lastActiveTaskId + "上次的任务");
			badgeService.SetLastActiveBadgeTaskId(firstUnCompleteTaskId);
			taskService.AddActiveTask(new List<int> { firstUnCompleteTaskId });
		}
		else if (lastActiveTaskId != firstUnCompleteTaskId && lastActiveTaskId != -1 && firstUnCompleteTaskId!=-1)
		{
			isNew = true;
			var activeTaskArray = new List<int>();
			var unactiveArray = new List<int>();
			
			Debug.LogError(firstUnCompleteTaskId + "目前任务");
			Debug.LogError(lastActiveTaskId + "上次的任务");
      				
			activeTaskArray.Add(firstUnCompleteTaskId);
			unactiveArray.Add(lastActiveTaskId);
      					
			taskService.AddActiveTask(activeTaskArray);
			taskService.ReduceUnactiveTask(unactiveArray);
			badgeService.SetLastActiveBadgeTaskId(firstUnCompleteTaskId);

		}
		else if (lastActiveTaskId == badgeTasks[badgeTasks.Count - 1].id && taskService.GetTaskIsComplete(badgeTasks[badgeTasks.Count - 1].id))
		{
			allChallangeComplete = true;
			firstUnCompleteTaskId = -1;

		}
		// These rows are destroyed but not detached, so they still count as children until the end
		// of the frame.
		if (tempBadgeBallContainerObject.transform.childCount > 0)
		{
			for (int i = 0; i < tempBadgeBallContainerObject.transform.childCount; i++)
			{
				Destroy(tempBadgeBallContainerObject.transform.GetChild(i).gameObject);
			}
		}

		// activeRowCount counts active rows (0 or 1) and normalRowCount counts normal rows. Normal rows
		// take 43 units and the active row 88. Example: after one active row and two normal rows,
		// y = 80 - 86 - 88 = -94.
		int activeRowCount = 0;
		int normalRowCount = 0;
		for (int i = 0; i < badgeTasks.Count; i++)
		{
			int tempId = badgeTasks[i].id;
			GameObject tempBadgeItemObject;
			bool isComplete = taskService.GetTaskIsComplete(tempId);
			//生成预制
			if (tempId == firstUnCompleteTaskId)
			{
				activeRowCount++;
				GameObject tempBadgeTaskItem = Instantiate(Resources.Load("UI/UIPrefab/ActiveBadgeTaskRow")) as GameObject;
				tempBadgeTaskItem.transform.parent = tempBadgeBallContainerObject.transform;
				tempBadgeTaskItem.transform.localPosition = new Vector3(InitialPosition.x, InitialPosition.y - normalRowCount * 43f, InitialPosition.z);
				tempBadgeTaskItem.transform.localScale = Vector3.one;
				tempBadgeItemObject = tempBadgeTaskItem.transform.GetChild(0).gameObject;
				tempBadgeItemObject.transform.GetChild(0).GetComponent<UILabel>().text = (i + 1) + "";
				//先删除挑战球
				GameObject challangeBallContainer = tempBadgeTaskItem.transform.GetChild(0).GetChild(3).GetChild(1).gameObject;
				// Any balls built into the prefab are removed before exactly two fresh balls are
				// added.
				if (challangeBallContainer.transform.childCount > 0)
				{
					for (int j = 0; j < challangeBallContainer.transform.childCount; j++)
					{
						Destroy(challangeBallContainer.transform.GetChild(j).gameObject);
					}
					challangeBallContainer.transform.DetachChildren();
				}
				//创建球的预制
				for (int j = 0; j < 2; j++)
				{
					GameObject challangeBall = Instantiate(Resources.Load("UI/UIPrefab/ChallangeBallNew")) as GameObject;
					challangeBall.transform.parent = challangeBallContainer.transform;
					challangeBall.transform.localPosition = new Vector3(ChallangeBallInitialPosition.x + j * 73, ChallangeBallInitialPosition.y, ChallangeBallInitialPosition.z);
					challangeBall.transform.localScale = new Vector3(2.16f, 2.16f, 2.16f);
				}
				// isNew is true when this refresh has just activated the task.
				StartCoroutine(SetChallangeBall(firstUnCompleteTaskId, isNew));
				StartCoroutine(SetIsCanBuy(tempBadgeTaskItem));

			}
			else
			{
				GameObject tempBadgeTaskItem = Instantiate(Resources.Load("UI/UIPrefab/NormalBadgeTaskRow")) as GameObject;
				tempBadgeTaskItem.transform.parent = tempBadgeBallContainerObject.transform;
				tempBadgeTaskItem.transform.localPosition = new Vector3(InitialPosition.x, InitialPosition.y - normalRowCount * 43f - activeRowCount * 88f, InitialPosition.z);
				tempBadgeTaskItem.transform.localScale = Vector3.one;
				normalRowCount++;
				tempBadgeItemObject = tempBadgeTaskItem.transform.GetChild(0).gameObject;
				tempBadgeItemObject.transform.GetChild(0).GetComponent<UILabel>().text = (i + 1) + "";
				// When the previously active task has just been completed, its tick starts hidden
				// and YieldShowCompleteMark reveals it.
				if (tempId == lastActiveTaskId && badgeService.JudgeCompleteBadgeTask())
				{
					tempBadgeItemObject.transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
					StartCoroutine(YieldShowCompleteMark(tempBadgeItemObject, allChallangeComplete));
				}
				else
				{
					tempBadgeItemObject.transform.GetChild(3).GetChild(0).gameObject.SetActive(isComplete);
				}

			}

			tempBadgeItemObject.transform.GetChild(1).GetComponent<UILabel>().text = badgeTasks[i].disc;
		}
		// If no completion animation is pending, the level-up notification goes out at once.
		// Otherwise YieldShowCompleteMark sends it after the animation.
		if (allChallangeComplete)
		{
			if (!badgeService.JudgeCompleteBadgeTask())
			{
				ShowUpdateBadgeLevel();
			}
		}
	}
	
	/// <summary>
	/// (判断是否显示够买的按钮)
	/// 让顶部显示信息的按钮小时，让购买的按钮出来
	/// </summary>
	/// <param name="activeTask"></param>
	/// <returns></returns>
	private IEnumerator SetIsCanBuy(GameObject activeTask)
	{
		// Runs 0.3 s after the active row is built. With no challenge balls it shows the buy
		// button (child 3/4) and narrows the sprite to 240; otherwise the button is hidden and the
		// width is 350.
		yield return new WaitForSeconds(0.3f);
		//判断挑战球数量
		int challangeBall = UserInfoService.SharedUserInfoService.GetChallangeBallCount();
		if (challangeBall < 1)
		{
			activeTask.transform.GetChild(0).GetChild(3).GetChild(4).gameObject.SetActive(true);
			activeTask.transform.GetChild(0).GetChild(7).GetChild(0).GetComponent<UISprite>().width = 240;
		}
		else
		{
			activeTask.transform.GetChild(0).GetChild(3).GetChild(4).gameObject.SetActive(false);
			activeTask.transform.GetChild(0).GetChild(7).GetChild(0).GetComponent<UISprite>().width = 350;
		}
	}

	/// <summary>
	/// 刷新时间
	/// </summary>
	public void RefreshTime()
	{
		// With no active task, nothing is sent; otherwise the current task is reposted as not new.
		if (firstUnCompleteTaskId != -1)
		{
			Hashtable data = new Hashtable();
			data.Add(FIRST_UNCOMPLETE_TASK_ID_KEY,firstUnCompleteTaskId);
			data.Add(BADGE_TASK_IS_NEW_KEY,false);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_SHOW_CHALLANGE_BALL,data);
		}
	}
	
	// 开始任务
	public void StartChallange()
	{
		int challengeBallCount = UserInfoService.SharedUserInfoService.GetChallangeBallCount();
		Debug.Log(challengeBallCount + "aaa");
		// One ball is spent before the animation. The count from before spending is passed on, so
		// a player who had 2 balls gets the effect at x -175.
		if (challengeBallCount >= 1)
		{
			UserInfoService.SharedUserInfoService.AddChallengeBallCount(-1);
			StartCoroutine(ReduceChallengeBallTexiao(challengeBallCount));

		}
		else
		{
			Debug.Log("Don't have challange ball");
		}

	}

	// 减少挑战球并且播放挑战动画
	private IEnumerator ReduceChallengeBallTexiao(int challengeBallCount)
	{
		// Buttons are frozen for the 0.6 s wait. They are released just before the game starts.
		MyButton.isFreeze = true;
		GameObject texiao = (GameObject)GameObject.Instantiate(Resources.Load("particles/tiaozhanqiuxiaoshi"));
		GameObject texiaoParent = GameObject.Find("3-ChallangeMessage").gameObject;
		texiao.transform.parent = texiaoParent.transform;
		texiao.transform.localScale = Vector3.one;
		if (challengeBallCount == 2)
		{
			texiao.transform.localPosition = new Vector3(-175f, 64f, -160);
		}
		else
		{
			texiao.transform.localPosition = new Vector3(-211f, 64f, -160);
		}
		// The notification goes out once right away and once after the wait. The second send is
		// not guarded by the -1 check.
		if (firstUnCompleteTaskId != -1)
		{
			Hashtable dataChallengeBall = new Hashtable();
			dataChallengeBall.Add(FIRST_UNCOMPLETE_TASK_ID_KEY,firstUnCompleteTaskId);
			dataChallengeBall.Add(BADGE_TASK_IS_NEW_KEY,false);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_SHOW_CHALLANGE_BALL,dataChallengeBall);
		}
		yield return new WaitForSeconds(0.6f);
		Hashtable data = new Hashtable();
		data.Add(FIRST_UNCOMPLETE_TASK_ID_KEY,firstUnCompleteTaskId);
		data.Add(BADGE_TASK_IS_NEW_KEY,false);
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_SHOW_CHALLANGE_BALL,data);
		ServiceFactory.SharedFactory.GetGameModeService().SetLastGameMode(GameMode.CHALLANGE);
		preloader.SetActive(true);
		MyButton.isFreeze = false;
		GameStarter.SharedGameStarter.StartGame(GameMode.CHALLANGE, false);
	}

	// Every badge task of the level done: the page's level-up panel offers the next badge.
	private void UpdateBadgeLevelPageShow()
	{
		badgeActiveController.transform.Find("UpdateBadgeLevel").gameObject.SetActive(true);
	}

	// The level-up panel's button: the next badge's reward, the badge itself, and the page shown again at the new level.
	public void UpgradeBadge()
	{
		badgeService.GetBadgeChallangeReward();
		badgeService.UpdateToNextBadge();
		// Cancels the increment that BadgePanelShow is about to make, so rebuilding the page for
		// the new level leaves the popup count unchanged.
		HomeControler.popupCount--;
		BadgePanelShow();
	}
	
	/// <summary>
	/// 取出头像信息刷新界面;
	/// </summary>
	public void RereshPlayerIconInBadge()
	{
		UITexture unableToChllangeIcon = unableToChallange.transform.GetChild(1).GetChild(1).GetChild(0).gameObject.GetComponent<UITexture>();
		UITexture ableToChllangeIcon = ChallangeTask.transform.GetChild(1).GetChild(1).GetChild(0).gameObject.GetComponent<UITexture>();
		unableToChllangeIcon.enabled = true;
		ableToChllangeIcon.enabled = true;
		string iconName = ServiceFactory.SharedFactory.GetUserService().GetUserIconName();
		Texture texture = ServiceFactory.SharedFactory.GetDownLoadServer().LoadImages(iconName);
		Texture ableTexture =  ServiceFactory.SharedFactory.GetDownLoadServer().LoadImages(iconName);
		// Only the first load is checked. When it fails, both textures fall back to the default
		// icon userIconMoRen.
		if (texture == null)
		{
			texture = Resources.Load("userIconMoRen") as Texture;
			ableTexture = Resources.Load("userIconMoRen") as Texture;
		}
		unableToChllangeIcon.mainTexture = texture;
		ableToChllangeIcon.mainTexture = ableTexture;
	}
}
