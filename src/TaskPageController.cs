using System.Collections;
using UnityEngine;

/// <summary>
/// The task page. isFromTaskPage is set while a page was opened from the task page, so closing
/// that page (or leaving a shortage popup for the market) brings the task page back.
/// Its children are the page, shown and hidden with it; its buttons (TaskPageControllerButton) are
/// among them. The main task shows with its progress and reward; once complete, its reward is collected
/// through the reward service and the next main task shows.
/// </summary>
public class TaskPageController : MonoBehaviour
{
	public static bool isFromTaskPage = false;

	private ITaskService taskService;

	void Start ()
	{
		taskService = ServiceFactory.SharedFactory.GetTaskService ();
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_TASK_PANEL_SHOW);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_TASK_PANEL_COIN_SHORTAGE_HIDE);
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_REFRESH_MAIN_TASK_LIST);
	}

	void TaskPanelShow ()
	{
		isFromTaskPage = false;
		SetPageActive (true);
		MainTaskShow ();
	}

	// The market opened from a shortage on the task page: the page hides and comes back when the market closes.
	void TaskPanelCoinShortageHide ()
	{
		SetPageActive (false);
	}

	public void TaskPanelHide ()
	{
		SetPageActive (false);
	}

	private void SetPageActive (bool isActive)
	{
		foreach (Transform child in transform) {
			child.gameObject.SetActive (isActive);
		}
	}

	public void MainTaskShow ()
	{
		transform.Find ("DailyTask").gameObject.SetActive (false);
		RefreshMainTasks ();
	}

	/// <summary>
	/// Shows the main task at the player's step: its description, progress and rewards; the reward button
	/// once it is complete, else the button that goes where it is done. With every main task passed, none shows.
	/// </summary>
	public void RefreshMainTasks ()
	{
		Task task = taskService.GetMainTasks ();
		bool isComplete = task != null && taskService.GetTaskIsComplete (task.id);
		Transform main = transform.Find ("MainTask");
		main.gameObject.SetActive (task != null);
		transform.Find ("GetRewardButton").gameObject.SetActive (isComplete);
		transform.Find ("GoButton").gameObject.SetActive (task != null && !isComplete);
		if (task == null) {
			return;
		}
		int progress = Mathf.Min (taskService.GetTaskProgressCurrentCount (task.id), task.targetCount);
		main.Find ("Desc").GetComponent<UILabel> ().text = task.disc;
		main.Find ("Progress").GetComponent<UILabel> ().text = progress + "/" + task.targetCount;
		main.Find ("Bar").GetComponent<UISlider> ().value = (float)progress / task.targetCount;
		string rewards = "";
		foreach (Reward reward in task.rewards) {
			rewards += RewardService.GetRewardSprite (reward.rewardType, false) [0] + " x" + reward.rewardCount + " ";
		}
		main.Find ("Reward").GetComponent<UILabel> ().text = rewards.Trim ();
	}

	/// <summary>
	/// Collects the complete main task's rewards and moves on to the next main task.
	/// </summary>
	public void GetMainTaskReward ()
	{
		Task task = taskService.GetMainTasks ();
		if (task == null || !taskService.GetTaskIsComplete (task.id)) {
			return;
		}
		foreach (Reward reward in task.rewards) {
			ServiceFactory.SharedFactory.GetRewardService ().CollectReward (reward.rewardType, reward.rewardCount);
		}
		taskService.SetTaskIsGetReward (task.id, true);
		taskService.SetMainTasksStep (taskService.GetMainTasksStep () + 1);
		RefreshMainTasks ();
	}

	/// <summary>
	/// Goes to the page where the main task is done (tails, pets, tool upgrades), coming back here when it
	/// closes; a task of the run is done from the home page's start.
	/// </summary>
	public void GotoTaskPageButton ()
	{
		string targetType = taskService.GetMainTasks ().targetType;
		TaskPanelHide ();
		NavigationStep step = targetType.StartsWith ("TAIL_") || targetType == TaskService.TARGET_TYPE_PAOPAO_UPGRADE_ONE ? NavigationStep.TAIL_PAGE
			: targetType == TaskService.TARGET_TYPE_PET_UPGRADE ? NavigationStep.PET_PAGE
			: targetType == TaskService.TARGET_TYPE_UPGRADE_ANY_TOOL_one ? NavigationStep.TOOL_UPGRADE_PAGE : NavigationStep.HOME_PAGE;
		if (step == NavigationStep.HOME_PAGE) {
			return;
		}
		isFromTaskPage = true;
		Hashtable data = new Hashtable ();
		data.Add (NavigationController.CURRENT_NAVIGATION_KEY, step);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, data);
	}

	// The daily and achievement tasks: the task service holds no daily or achievement list yet.
	public void dailyTaskShow () { throw new System.NotSupportedException (); }
	public void RepickDailyTasks () { throw new System.NotSupportedException (); }
	public void RefreshAchievementTask () { throw new System.NotSupportedException (); }
}
