/*
 * Runs the home screen's background work and holds static state that other scripts read. Awake
 * resets those statics, since they outlive the scene, and attaches a RewardController. Start
 * launches two coroutines. One posts a blink notification every 10 seconds after a 4-second delay.
 * The other checks the network flag every 10 seconds; when it is down, it asks EventServiceAsync
 * for the active events, gets the answer in GetActiveEventInfoList, and downloads each event's
 * background picture through a temporary DownLoadImage component. DownLoadImagetCompelete then
 * writes the outcome back to EventLocalService.netStat. Cheats matches tapped 0/1 sequences
 * against fixed patterns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;



public class GeneralControler : MonoBehaviour
{

    public static bool isGuideOpen;
     
    public static int upgradeStep;
	/// <summary>
	/// -1 is the value Awake restores for both selection IDs each time this controller is created.
	/// </summary>
	public static int lastSelectCardID = -1;
	public static int lastSelectPetID = -1;
	public static bool canShowGeneralMessage = true;
	public static BagStatus bagStatus;
	/// <summary>
	/// Awake replaces this with a new empty list, so a reference kept from before that points at
	/// the old list.
	/// </summary>
	public static IList< Card > selectCards;

    /// <summary>
    /// Holds the event list from the last answered request; GetActiveEventInfoList sets it to null
    /// when the answer is null.
    /// </summary>
    private IList<EventInfo> events = new List<EventInfo>();
	/// <summary>
	/// These are static fields, so each scene load carries over the previous values until this runs
	/// and overwrites them.
	/// </summary>
	void Awake()
	{
		isGuideOpen = false;

		isInitResult = true;
		bagStatus = BagStatus.NORMAL;
		lastSelectCardID = -1;
		lastSelectPetID = -1;
		selectCards = new List< Card >();	
		cheatsList = new List< int >();
		transform.gameObject.AddComponent<RewardController>();
	}

	/// <summary>
	/// Sets the UI start timing and registers the observers before either coroutine starts.
	/// </summary>
	void Start()
	{
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetStartUITiming();
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_REFRESH_TIME);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_SHOW_CHALLANGE_BALL);
		StartCoroutine(FirstRun());
        StartCoroutine(CheakNetState());
	}

	public void RefreshTime()
	{

	}

	public void ShowChallangeBall()
	{
		
	}

	IEnumerator FirstRun()
	{	
		yield return new WaitForSeconds(4);
    
		StartCoroutine(ShowBlink());
	 }

	/// <summary>
	/// Restarts itself instead of looping, so blinks are posted at about 4, 14, 24 seconds after
	/// Start for as long as this object runs coroutines.
	/// </summary>
	IEnumerator ShowBlink()
	{
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_ON_EXPRESSION_BLINK);
		yield return new WaitForSeconds(10);
		StartCoroutine(ShowBlink());
	}

	public static int fastBagFishID;//快捷使用道具（礼包,针对使用过的礼包）

	public static bool isInitResult;//是否需要重新初始化上一次的挑战赛界面

	public static IList< int > cheatsList;

	/// <summary>
	/// Both add methods append one digit and then test the whole sequence at once.
	/// </summary>
	public static void CheatsAdd_0(){
		cheatsList.Add(0);
		Debug.Log("<color=teal>0:</color> ");
		Cheats();
	}

	public static void CheatsAdd_1(){
		cheatsList.Add(1);
		Debug.Log("<color=teal>1:</color> ");
		Cheats();
	}

	/// <summary>
	/// Only acts when exactly 14 digits have been entered, comparing them in order against each
	/// fixed pattern. Nothing here empties the list, so from the 15th tap on, no branch can match
	/// until Awake creates a new list.
	/// </summary>
	public static void Cheats(){
		if(cheatsList != null && cheatsList.Count == 14){
			//清档
			if(cheatsList[0] == 0 && cheatsList[1] == 1 && cheatsList[2] == 0 && cheatsList[3] == 1 && cheatsList[4] == 0 && cheatsList[5] == 0 && cheatsList[6] == 0 && cheatsList[7] == 0 && cheatsList[8] == 1 && cheatsList[9] == 0 && cheatsList[10] == 1 && cheatsList[11] == 0 && cheatsList[12] == 0 && cheatsList[13] == 1){
				// The guide index and flag are written after DeleteAll, so they are the only
				// values left once the stored data is wiped; the application then quits.
				PreviewLabs.PlayerPrefs.DeleteAll();
				JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex(-1);
				PreviewLabs.PlayerPrefs.SetBool("FIRST_DELETE_ALL_KEY",true,true);
				Application.Quit();
				Debug.Log("<color=teal>清空数据</color> ");
			}
				//挑战球
			else if(cheatsList[0] == 0 && cheatsList[1] == 1 && cheatsList[2] == 0 && cheatsList[3] == 1 && cheatsList[4] == 1 && cheatsList[5] == 0 && cheatsList[6] == 1 && cheatsList[7] == 0 && cheatsList[8] == 1 && cheatsList[9] == 0 && cheatsList[10] == 1 && cheatsList[11] == 0 && cheatsList[12] == 0 && cheatsList[13] == 0 ){
					// Adds two challenge balls to the user's count.
					ServiceFactory.SharedFactory.GetUserInfoService().AddChallengeBallCount(2);
					Debug.Log("<color=teal>增加挑战球</color> ");
			}
			//设为新手
			else if(cheatsList[0] == 0 && cheatsList[1] == 1 && cheatsList[2] == 0 && cheatsList[3] == 1 && cheatsList[4] == 0 && cheatsList[5] == 0 && cheatsList[6] == 1 && cheatsList[7] == 0 && cheatsList[8] == 1 && cheatsList[9] == 0 && cheatsList[10] == 1 && cheatsList[11] == 0 && cheatsList[12] == 0 && cheatsList[13] == 1){
				PreviewLabs.PlayerPrefs.DeleteAll();
				JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex((int)GuideType.StartGame);
				PreviewLabs.PlayerPrefs.SetBool("FIRST_DELETE_ALL_KEY",true,true);
				Application.Quit();
				Debug.Log("<color=teal>设为新手</color> ");
			}
			//升级徽章
			else if(cheatsList[0] == 0 && cheatsList[1] == 1 && cheatsList[2] == 0 && cheatsList[3] == 1 && cheatsList[4] == 0 && cheatsList[5] == 1 && cheatsList[6] == 0 && cheatsList[7] == 0 && cheatsList[8] == 1 && cheatsList[9] == 0 && cheatsList[10] == 1 && cheatsList[11] == 0 && cheatsList[12] == 0 && cheatsList[13] == 1){
				// Claims the current badge's challenge reward before moving to the next badge.
				ServiceFactory.SharedFactory.GetBadgeService().GetBadgeChallangeReward();
				ServiceFactory.SharedFactory.GetBadgeService().UpdateToNextBadge();
				Debug.Log("<color=teal>升级徽章</color> ");

			}

				//解锁当前任务
			else if(cheatsList[0] == 0 && cheatsList[1] == 1 && cheatsList[2] == 0 && cheatsList[3] == 1 && cheatsList[4] == 0 && cheatsList[5] == 1 && cheatsList[6] == 1 && cheatsList[7] == 0 && cheatsList[8] == 1 && cheatsList[9] == 0 && cheatsList[10] == 1 && cheatsList[11] == 0 && cheatsList[12] == 0 && cheatsList[13] == 1){
				// Fills the current main task's progress up to its target count and marks it
				// complete.
				Task mainTask = ServiceFactory.SharedFactory.GetTaskService().GetCurrentMainTask();
				ServiceFactory.SharedFactory.GetTaskService().SetTaskProgressCurrentCount(mainTask.id,mainTask.targetCount);
				ServiceFactory.SharedFactory.GetTaskService().SetTaskIsComplete(mainTask.id,true);
				Debug.Log("<color=teal>解锁当前主线任务</color> ");
			}
			//一键完成挑战任务
			else if(cheatsList[0] == 0 && cheatsList[1] == 1 && cheatsList[2] == 0 && cheatsList[3] == 1 && cheatsList[4] == 1 && cheatsList[5] == 0 && cheatsList[6] == 0 && cheatsList[7] == 0 && cheatsList[8] == 1 && cheatsList[9] == 0 && cheatsList[10] == 1 && cheatsList[11] == 0 && cheatsList[12] == 0 && cheatsList[13] == 1 && ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode()==GameMode.CHALLANGE){
				// Reached only in CHALLANGE mode. Completes the first unfinished task of the
				// current badge level and then breaks, so each matching sequence finishes one
				// task.
				int level = ServiceFactory.SharedFactory.GetBadgeService().GetBadgeLevel();
				IList<Task> taskList = ServiceFactory.SharedFactory.GetTaskService().GetBadgeTasks(level);
				for(int i = 0; i < taskList.Count; i++){
					if(!(ServiceFactory.SharedFactory.GetTaskService().GetTaskIsComplete(taskList[i].id))){
						Task task = taskList[i];
						ServiceFactory.SharedFactory.GetTaskService().SetTaskProgressCurrentCount(task.id,task.targetCount);
						ServiceFactory.SharedFactory.GetTaskService().SetTaskIsComplete(task.id,true);

						// Tweens the player's clockScale to 0 over one second, then posts the
						// challenge page notification with the player as sender.
						HOTween.To(Player.sharedPlayer(), 1.0f, new TweenParms().Prop("clockScale", 0));
						NotificationCenter.DefaultCenter.PostNotification(Player.sharedPlayer(),NotificationConstant.INGAME_CHALLENGE_PAGE_SHOW) ;
				        // 挑战目标栏闪烁
				        ServiceFactory.SharedFactory.GetBadgeService().SetCompleteBadgeTask(true);
						ServiceFactory.SharedFactory.GetSkillService().FireSkillWithTaskID(task.id);
						// If the guide is at index 10 or 11, it is held at index 10, step 9.
						if (JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() == 10 ||JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() == 11)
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
		}

	/// <summary>
	/// Sends a new request only when the flag says the network is down, no DownLoadImage is
	/// attached (no download in progress) and UIPreloader reports its download finished.
	/// </summary>
	IEnumerator CheakNetState()
	{
		while(true)
		{
			yield return new WaitForSeconds(10);
			if(!EventLocalService.netStat)
			{
				Debug.Log(false);
				if(transform.GetComponent<DownLoadImage>()==null
				   && UIPreloader.isDownOver)
				{
					// Each qualifying check creates a new service object, and its answer returns
					// through GetActiveEventInfoList.
					EventServiceAsync eventService=new EventServiceAsync();
					eventService.getActiveEventInfoList(GetActiveEventInfoList);
					Debug.LogError("重新查看");
				}
			}else{
				Debug.LogError("网是好的");
			}
		}
	}

	/// <summary>
	/// A null answer starts no download, so netStat stays false and the next 10-second check asks
	/// again.
	/// </summary>
	public void GetActiveEventInfoList(GetActiveEventInfoListResult result)
	{
		if (result != null)
        {
			events=result.eventList;
			// The coroutine is started from a delegate on DoOnMainThread's queue rather than
			// directly from this callback.
			DoOnMainThread.ExecuteOnMainThread.Enqueue(()=>{
			    StartCoroutine(DownLoadEventPic());
				return;
			});
        }
        else
        {
            events=null;
        }
	}

	/// <summary>
	/// The list is handed to EventLocalService before any picture loads. Each address is HTTP_IP +
	/// HTTP_Folder_Name + eventBackGroundName + ".png"; for example, a name "bg1" ends in
	/// "bg1.png". Null events still attach a DownLoadImage, with an empty list.
	/// </summary>
	IEnumerator DownLoadEventPic()
	{
        ServiceFactory.SharedFactory.GetEventLocalService().SetEventList(events);
		List<string > needDownListPic=new List<string>();
		if(events!=null)
		{
			for( int i = 0;i < events.Count;i++ )
			{
				needDownListPic.Add(MiDaSiService.HTTP_IP + MiDaSiService.HTTP_Folder_Name + events[i].eventBackGroundName + ".png");
			}
		}
		// While this component exists, CheakNetState sends no new request.
		DownLoadImage downPic=gameObject.AddComponent<DownLoadImage>();
		downPic.imagesDownLists=needDownListPic;
		downPic.downLoadAllAsseteCompeleteEvent=DownLoadImagetCompelete;
		downPic.SartDownImages();
		yield return null;
	}

	/// <summary>
	/// Removes the downloader so later checks can run again. The flag follows the download result,
	/// and on success the event list is stored once more.
	/// </summary>
	void DownLoadImagetCompelete(bool iscomplete)
	{
		DownLoadImage downPic=gameObject.GetComponent<DownLoadImage>();
		Destroy(downPic);
		Debug.LogError(iscomplete);
		Debug.LogError("general set netstat====="+iscomplete);
		if(!iscomplete)
		{
			EventLocalService.netStat=false;
		}else{
			EventLocalService.netStat=true;
			ServiceFactory.SharedFactory.GetEventLocalService().SetEventList(events);
		}
	}
}
