using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The task page. isFromTaskPage is set while a page was opened from the task page, so closing
/// that page (or leaving a shortage popup for the market) brings the task page back.
/// Its children are the page, shown and hidden with it; its buttons (TaskPageControllerButton) are
/// among them. The main task shows with its progress and reward; once complete, its reward is collected
/// through the reward service and the next main task shows. The daily tasks (DailyTask, with the repick button) and
/// the achievements (AchievementTask) show in place of the main task, a row copied from the task row view for each
/// task, named by its id, whose reward button collects it once complete.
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
		foreach (string panel in new[] { "DailyTask", "AchievementTask", "RepickButton" }) {
			transform.Find (panel).gameObject.SetActive (false);
		}
		RefreshMainTasks ();
	}

	/// <summary>
	/// Shows the main task at the player's step: its description, progress and rewards; the reward button
	/// once it is complete and not yet collected, else the button that goes where it is done. With every main task
	/// passed, the last one shows, collected.
	/// </summary>
	public void RefreshMainTasks ()
	{
		Task task = taskService.GetCurrentMainTask ();
		bool isComplete = taskService.GetTaskIsComplete (task.id);
		Transform main = transform.Find ("MainTask");
		main.gameObject.SetActive (true);
		transform.Find ("GetRewardButton").gameObject.SetActive (isComplete && !taskService.GetTaskIsGetReward (task.id));
		transform.Find ("GoButton").gameObject.SetActive (!isComplete);
		ShowTask (main, task);
	}

	// A task's description, progress and rewards on its labels and bar.
	private void ShowTask (Transform view, Task task)
	{
		int progress = Mathf.Min (taskService.GetTaskProgressCurrentCount (task.id), task.targetCount);
		view.Find ("Desc").GetComponent<UILabel> ().text = task.disc;
		view.Find ("Progress").GetComponent<UILabel> ().text = progress + "/" + task.targetCount;
		view.Find ("Bar").GetComponent<UISlider> ().value = (float)progress / task.targetCount;
		string rewards = "";
		foreach (Reward reward in task.rewards) {
			rewards += RewardService.GetRewardSprite (reward.rewardType, false) [0] + " x" + reward.rewardCount + " ";
		}
		view.Find ("Reward").GetComponent<UILabel> ().text = rewards.Trim ();
	}

	private void CollectRewards (Task task)
	{
		foreach (Reward reward in task.rewards) {
			ServiceFactory.SharedFactory.GetRewardService ().CollectReward (reward.rewardType, reward.rewardCount);
		}
		taskService.SetTaskIsGetReward (task.id, true);
	}

	/// <summary>
	/// Collects the complete main task's rewards and moves on to the next main task.
	/// </summary>
	public void GetMainTaskReward ()
	{
		Task task = taskService.GetCurrentMainTask ();
		if (!taskService.GetTaskIsComplete (task.id) || taskService.GetTaskIsGetReward (task.id)) {
			return;
		}
		CollectRewards (task);
		taskService.SetMainTasksStep (taskService.GetMainTasksStep () + 1);
		RefreshMainTasks ();
	}

	/// <summary>
	/// Goes to the page where the main task is done (tails, pets, tool upgrades), coming back here when it
	/// closes; a task of the run is done from the home page's start.
	/// </summary>
	public void GotoTaskPageButton ()
	{
		string targetType = taskService.GetCurrentMainTask ().targetType;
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

	public void dailyTaskShow ()
	{
		ShowTaskList ("DailyTask", taskService.GetTodayDailyTasks ());
		transform.Find ("RepickButton").gameObject.SetActive (taskService.GetCanRefreshDailyTasks ());
	}

	// The day's tasks drawn again, as often a day as the task service allows.
	public void RepickDailyTasks ()
	{
		if (taskService.GetCanRefreshDailyTasks ()) {
			taskService.RefreshDailyTasks ();
		}
		dailyTaskShow ();
	}

	public void RefreshAchievementTask ()
	{
		ShowTaskList ("AchievementTask", taskService.GetAchievementTaskList ());
	}

	// The panel shows in place of the others, with a row for each task.
	private void ShowTaskList (string panelName, IList<Task> tasks)
	{
		foreach (string panel in new[] { "MainTask", "GetRewardButton", "GoButton", "DailyTask", "AchievementTask", "RepickButton" }) {
			transform.Find (panel).gameObject.SetActive (panel == panelName);
		}
		Transform rows = transform.Find (panelName);
		foreach (Transform oldRow in rows) {
			Destroy (oldRow.gameObject);
		}
		rows.DetachChildren ();
		foreach (Task task in tasks) {
			GameObject row = Instantiate (Resources.Load ("UI/UIPrefab/TaskRow")) as GameObject;
			row.name = task.id.ToString ();
			row.transform.parent = rows;
			row.transform.localScale = Vector3.one;
			ShowTask (row.transform, task);
			bool isGetReward = taskService.GetTaskIsGetReward (task.id);
			GameObject button = row.transform.Find ("GetRewardButton").gameObject;
			button.SetActive (taskService.GetTaskIsComplete (task.id) && !isGetReward);
			button.GetComponent<MyButton> ().target = gameObject;
			row.transform.Find ("Done").gameObject.SetActive (isGetReward);
		}
	}

	// A task row's reward button: a collected achievement makes way for the next of its chain.
	void GetTaskReward (MyButton button)
	{
		Task task = taskService.GetTaskWithTaskId (int.Parse (button.transform.parent.name));
		if (!taskService.GetTaskIsComplete (task.id) || taskService.GetTaskIsGetReward (task.id)) {
			return;
		}
		CollectRewards (task);
		if (task.taskType == TaskType.ACHIEVEMENT_TASK) {
			taskService.RemoveLastAchievmentTask (task);
			taskService.AddNextAchievementTask (task);
			RefreshAchievementTask ();
			return;
		}
		IDictionary<string, string> parameters = new Dictionary<string, string> ();
		parameters.Add (FlurryAgent.TASK_FLURRY_AGENT_GET_DAILY_TASK_PRIZE_TASK_ID, task.id.ToString ());
		FlurryAgent.logEvent (FlurryAgent.TASK_FLURRY_AGENT_GET_DAILY_TASK_PRIZE, parameters, false);
		dailyTaskShow ();
	}
}
