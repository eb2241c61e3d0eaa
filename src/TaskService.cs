using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// Tasks come from "TaskData", in order: main tasks are done one after another, so a main task's
/// place among them is its step. A badge task belongs to the badge level in its levelType. Progress,
/// completion, reward and the active tasks are saved in prefs. OnKPIChanged moves on the current
/// main task and the active tasks of the target type, and completes those that reach their count.
/// The day's daily tasks are one of each daily group (taskTypeForDaliy), drawn again each day (TimeService) and, as
/// often a day as "dailyRefreshes" says, when the player repicks them. Achievements are chains (by levelType): the
/// list holds the first of each, and a collected one makes way for the next of its chain. Both move on like the main
/// task.
/// </summary>
public class TaskService : ITaskService {
	public static string TARGET_TYPE_SCORE = "SCORE";
	public static string TARGET_TYPE_GAME_METERS = "GAME_METERS";
	public static string TARGET_TYPE_USE_CION = "USE_CION";
	public static string TARGET_TYPE_DIAMONDS_USE = "DIAMONDS_USE";
	public static string TARGET_TYPE_GET_DIAMOND_IN_GAME = "GET_DIAMOND_IN_GAME";
	public static string TARGET_TYPE_GET_ANY_TOOL = "GET_ANY_TOOL";
	public static string TARGET_TYPE_UPGRADE_ANY_TOOL_one = "UPGRADE_ANY_TOOL_ONE";
	public static string TARGET_TYPE_PET_UPGRADE = "PET_UPGRADE";
	public static string TARGET_TYPE_TAIL_BUY = "TAIL_BUY";
	public static string TARGET_TYPE_TAIL_UPGRADE = "TAIL_UPGRADE";
	public static string TARGET_TYPE_TAIL_EQUIPMENT = "TAIL_EQUIPMENT";
	public static string TARGET_TYPE_PAOPAO_UPGRADE_ONE = "PAOPAO_UPGRADE_ONE";
	public static string TARGET_TYPE_MAGNET_COLLECT = "MAGNET_COLLECT";
	public static string TARGET_TYPE_MAGNET_EFFECTION = "MAGNET_EFFECTION";
	public static string TARGET_TYPE_MANGET_OVER = "MAGNET_OVER";
	public static string TARGET_TYPE_ENLARGE_EFFECTION = "ENLARGE_EFFECTION";
	public static string TARGET_TYPE_ENLARGE_OVER = "ENLARGE_OVER";
	public static string TARGET_TYPE_ACCELERATOR_EFFECTION = "ACCELERATOR_EFFECTION";
	public static string TARGET_TYPE_SUPER_JUMP_EFFECTION = "SUPER_JUMP_EFFECTION";
	public static string TARGET_TYPE_OBSTACLE_FLY_AWAY = "OBSTACLE_FLY_AWAY";
	public static string TARGET_TYPE_JUMP_SHARK = "JUMP_SHARK";
	public static string TARGET_TYPE_JUMP_SHRIMP = "JUMP_SHRIMP";
	public static string TARGET_TYPE_jUMP_OVER_OBSTACLES = "JUMP_OVER_OBSTACLES";
	public static string TARGET_TYPE_SLIDE_OVER_OBSTACLES = "SLIDE_OVER_OBSTACLES";
	public static string TARGET_TYPE_JIELI = "JIELI";

	private const string TASK_PROGRESS_KEY = "TASK_PROGRESS_KEY";
	private const string TASK_COMPLETE_KEY = "TASK_COMPLETE_KEY";
	private const string TASK_GET_REWARD_KEY = "TASK_GET_REWARD_KEY";
	private const string ACTIVE_TASKS_KEY = "ACTIVE_TASKS_KEY";
	private const string MAIN_TASKS_STEP_KEY = "MAIN_TASKS_STEP_KEY";
	private const string ACHIEVEMENT_KEY = "ACHIEVEMENT_KEY";
	private const string DAILY_TASK_REFRESH_COUNT_KEY = "DAILY_TASK_REFRESH_COUNT_KEY";
	private const string DAILY_TASKS_KEY = "DAILY_TASKS_KEY";
	private const string DAILY_TASKS_REFRESH_KEY = "DAILY_TASKS_REFRESH_KEY";
	private const string ACHIEVEMENT_TASKS_KEY = "ACHIEVEMENT_TASKS_KEY";

	private IList<Task> tasks;
	private IList<Task> mainTasks;

	public TaskService() {
		LoadAllTasks();
	}

	public void LoadAllTasks() {
		tasks = new List<Task>();
		mainTasks = new List<Task>();
		JsonData data = JsonMapper.ToObject(((TextAsset)Resources.Load("TaskData")).text);
		JsonData records = data["tasks"];
		ITimeService timeService = ServiceFactory.SharedFactory.GetTimeService();
		timeService.RegisterDailyAmount(DAILY_TASKS_KEY, 1);
		timeService.RegisterDailyAmount(DAILY_TASKS_REFRESH_KEY, (int)data["dailyRefreshes"]);
		for (int i = 0; i < records.Count; i++) {
			JsonData record = records[i];
			Task task = new Task();
			task.id = (int)record["id"];
			task.taskType = (TaskType)System.Enum.Parse(typeof(TaskType), (string)record["taskType"]);
			task.targetType = (string)record["targetType"];
			task.targetCount = (int)record["targetCount"];
			task.disc = (string)record["disc"];
			task.levelType = (int)record["levelType"];
			task.isDisposable = (bool)record["isDisposable"];
			task.taskTypeForDaliy = record.ContainsKey("taskTypeForDaliy") ? (int)record["taskTypeForDaliy"] : 0;
			task.rewards = new List<Reward>();
			for (int j = 0; j < record["rewards"].Count; j++) {
				Reward reward = new Reward();
				reward.rewardType = (string)record["rewards"][j]["rewardType"];
				reward.rewardCount = (int)record["rewards"][j]["rewardCount"];
				task.rewards.Add(reward);
			}
			tasks.Add(task);
			if (task.taskType == TaskType.MAIN_TASK) {
				mainTasks.Add(task);
			}
		}
	}

	/// <summary>
	/// Upgrades report the level reached, which stands as the progress; every other type reports an
	/// amount, which adds to it.
	/// </summary>
	public void OnKPIChanged(string targetType, int amount) {
		List<int> ids = ActiveTaskIds();
		Task mainTask = GetCurrentMainTask();
		if (mainTask != null) {
			ids.Add(mainTask.id);
		}
		foreach (Task task in new List<Task>(GetTodayDailyTasks()).Concat(GetAchievementTaskList())) {
			if (!ids.Contains(task.id)) {
				ids.Add(task.id);
			}
		}
		foreach (int id in ids) {
			Task task = GetTaskWithTaskId(id);
			if (task == null || task.targetType != targetType || GetTaskIsComplete(id)) {
				continue;
			}
			int progress = GetTaskProgressCurrentCount(id);
			bool isLevel = targetType == TARGET_TYPE_PET_UPGRADE || targetType == TARGET_TYPE_TAIL_UPGRADE;
			progress = isLevel ? Mathf.Max(progress, amount) : progress + amount;
			SetTaskProgressCurrentCount(id, progress);
			if (progress >= task.targetCount) {
				SetTaskIsComplete(id, true);
			}
		}
	}

	private List<int> ActiveTaskIds() {
		List<int> ids = new List<int>();
		foreach (string id in PlayerPrefs.GetString(ACTIVE_TASKS_KEY).Split(',')) {
			if (id.Length > 0) {
				ids.Add(int.Parse(id));
			}
		}
		return ids;
	}

	private void SaveActiveTaskIds(List<int> ids) {
		PlayerPrefs.SetString(ACTIVE_TASKS_KEY, string.Join(",", ids.ConvertAll(id => id.ToString()).ToArray()), true);
	}

	public void AddActiveTask(IList<int> AddTasksIdList) {
		List<int> ids = ActiveTaskIds();
		foreach (int id in AddTasksIdList) {
			if (!ids.Contains(id)) {
				ids.Add(id);
			}
		}
		SaveActiveTaskIds(ids);
	}

	public void ReduceUnactiveTask(IList<int> ReduceTasksIdList) {
		List<int> ids = ActiveTaskIds();
		foreach (int id in ReduceTasksIdList) {
			ids.Remove(id);
		}
		SaveActiveTaskIds(ids);
	}

	public void AddEventMilestoneTask(Task addTask)
	{
		throw new System.NotSupportedException();
	}

	public void AddSkillActiveTask(List<int> skilltasksid)
	{
		AddActiveTask(skilltasksid);
	}

	public void ReduceEventMilestoneTask()
	{
		throw new System.NotSupportedException();
	}

	/// <summary>
	/// A disposable task must be done within one game: the progress of those not complete starts
	/// again from zero.
	/// </summary>
	public void ResetDisposableTasks() {
		foreach (Task task in tasks) {
			if (task.isDisposable && !GetTaskIsComplete(task.id)) {
				SetTaskProgressCurrentCount(task.id, 0);
			}
		}
	}

	public void ResetOneTimeConditionTask()
	{
		throw new System.NotSupportedException();
	}

	public void RemoveSkillTaskWithId(int taskid) { ReduceUnactiveTask(new List<int> { taskid }); }

	public bool GetTaskIsComplete(int id)
	{
		return PlayerPrefs.GetBool(TASK_COMPLETE_KEY + id);
	}

	public void SetTaskIsComplete(int id, bool isComplete)
	{
		PlayerPrefs.SetBool(TASK_COMPLETE_KEY + id, isComplete, true);
	}

	public bool GetTaskIsGetReward(int id)
	{
		return PlayerPrefs.GetBool(TASK_GET_REWARD_KEY + id);
	}

	public void SetTaskIsGetReward(int id, bool isGetReward)
	{
		PlayerPrefs.SetBool(TASK_GET_REWARD_KEY + id, isGetReward, true);
	}

	public int GetTaskProgressCurrentCount(int id)
	{
		return PlayerPrefs.GetInt(TASK_PROGRESS_KEY + id);
	}

	public void SetTaskProgressCurrentCount(int id, int count)
	{
		PlayerPrefs.SetInt(TASK_PROGRESS_KEY + id, count, true);
	}

	public void Initailize()
	{
		throw new System.NotSupportedException();
	}

	public Task GetAssignTask(int id)
	{
		return GetTaskWithTaskId(id);
	}

	public void SetAchievement(int key, int index)
	{
		PlayerPrefs.SetInt(ACHIEVEMENT_KEY + key, index, true);
	}

	public int GetAchievement(int key)
	{
		return PlayerPrefs.GetInt(ACHIEVEMENT_KEY + key);
	}

	/// <summary>
	/// The first call of a day draws the day's tasks.
	/// </summary>
	public IList<Task> GetTodayDailyTasks() {
		if (ServiceFactory.SharedFactory.GetTimeService().GetDailyAmount(DAILY_TASKS_KEY) > 0) {
			ServiceFactory.SharedFactory.GetTimeService().UseDailyAmountCount(DAILY_TASKS_KEY);
			PickDailyTasks(new List<Task>());
		}
		return TasksWithIds(PlayerPrefs.GetString(DAILY_TASKS_KEY));
	}

	public bool CheckDailyTasksAreGetReward() {
		return GetTodayDailyTasks().All(task => GetTaskIsGetReward(task.id));
	}

	public void RefreshDailyTasks() {
		ServiceFactory.SharedFactory.GetTimeService().UseDailyAmountCount(DAILY_TASKS_REFRESH_KEY);
		PickDailyTasks(GetTodayDailyTasks());
	}

	public bool GetCanRefreshDailyTasks()
	{
		return ServiceFactory.SharedFactory.GetTimeService().GetDailyAmount(DAILY_TASKS_REFRESH_KEY) > 0;
	}

	/// <summary>
	/// One task of each daily group, another than the one drawn before where the group has another; each starts
	/// from nothing.
	/// </summary>
	private void PickDailyTasks(IList<Task> before) {
		List<string> ids = new List<string>();
		foreach (IGrouping<int, Task> group in tasks.Where(task => task.taskType == TaskType.DAILY_TASK).GroupBy(task => task.taskTypeForDaliy)) {
			List<Task> choice = group.Where(task => !before.Contains(task)).ToList();
			Task picked = (choice.Count > 0 ? choice : group.ToList())[Random.Range(0, choice.Count > 0 ? choice.Count : group.Count())];
			SetTaskProgressCurrentCount(picked.id, 0);
			SetTaskIsComplete(picked.id, false);
			SetTaskIsGetReward(picked.id, false);
			ids.Add(picked.id.ToString());
		}
		PlayerPrefs.SetString(DAILY_TASKS_KEY, string.Join(",", ids.ToArray()), true);
	}

	private IList<Task> TasksWithIds(string ids) {
		return ids.Split(',').Where(id => id.Length > 0).Select(id => GetTaskWithTaskId(int.Parse(id))).ToList();
	}

	public int GetDailyTaskRefreshCount()
	{
		return PlayerPrefs.GetInt(DAILY_TASK_REFRESH_COUNT_KEY);
	}

	public void SetDailyTaskRefreshCount(int count)
	{
		PlayerPrefs.SetInt(DAILY_TASK_REFRESH_COUNT_KEY, count, true);
	}

	public bool GetDailyTaskTipMessage()
	{
		return GetTodayDailyTasks().Any(task => GetTaskIsComplete(task.id) && !GetTaskIsGetReward(task.id));
	}

	public bool GetAchievmentTaskTipMessage()
	{
		return GetAchievementTaskList().Any(task => GetTaskIsComplete(task.id) && !GetTaskIsGetReward(task.id));
	}

	public IList<Task> GetAchievementTaskList() {
		if (!PlayerPrefs.HasKey(ACHIEVEMENT_TASKS_KEY)) {
			return tasks.Where(task => task.taskType == TaskType.ACHIEVEMENT_TASK).GroupBy(task => task.levelType).Select(chain => chain.First()).ToList();
		}
		return TasksWithIds(PlayerPrefs.GetString(ACHIEVEMENT_TASKS_KEY));
	}

	private void SaveAchievementTaskList(IEnumerable<Task> list) {
		PlayerPrefs.SetString(ACHIEVEMENT_TASKS_KEY, string.Join(",", list.Select(task => task.id.ToString()).ToArray()), true);
	}

	/// <summary>
	/// The main task at the player's step; once every main task is passed, the last one (passed) stays the current one.
	/// </summary>
	public Task GetCurrentMainTask()
	{
		return GetMainTaskWithStepId(GetPushMapNormalTaskStep());
	}

	public Task GetMainTaskWithStepId(int step)
	{
		return step < mainTasks.Count ? mainTasks[step] : null;
	}

	public int GetMainTasksStep()
	{
		return PlayerPrefs.GetInt(MAIN_TASKS_STEP_KEY);
	}

	public void SetMainTasksStep(int step)
	{
		PlayerPrefs.SetInt(MAIN_TASKS_STEP_KEY, step, true);
	}

	/// <summary>
	/// The achievement after this one in its chain joins the list, if the chain has one.
	/// </summary>
	public void AddNextAchievementTask(Task task) {
		Task next = tasks.Skip(tasks.IndexOf(task) + 1).FirstOrDefault(t => t.taskType == TaskType.ACHIEVEMENT_TASK && t.levelType == task.levelType);
		if (next != null) {
			SaveAchievementTaskList(GetAchievementTaskList().Concat(new[] { next }));
		}
	}

	/// <summary>
	/// The step of the last push-map level open to the player: the current main task's, or the last main task's once
	/// every main task is passed.
	/// </summary>
	public int GetPushMapNormalTaskStep()
	{
		return Mathf.Min(GetMainTasksStep(), mainTasks.Count - 1);
	}

	public void RemoveLastAchievmentTask(Task task)
	{
		SaveAchievementTaskList(GetAchievementTaskList().Where(t => t != task));
	}

	public Task GetTaskWithTaskId(int taskId) {
		foreach (Task task in tasks) {
			if (task.id == taskId) {
				return task;
			}
		}
		return null;
	}

	public IList<Task> GetBadgeTasks(int BadgeLevel) {
		IList<Task> badgeTasks = new List<Task>();
		foreach (Task task in tasks) {
			if (task.taskType == TaskType.BADGE_TASK && task.levelType == BadgeLevel) {
				badgeTasks.Add(task);
			}
		}
		return badgeTasks;
	}

	public IList<Task> GetAllMainTasks()
	{
		return mainTasks;
	}

	/// <summary>
	/// The step of the main task with this id, or -1 when no main task has it.
	/// </summary>
	public int GetTargetMainTaskStepById(int taskId) {
		for (int i = 0; i < mainTasks.Count; i++) {
			if (mainTasks[i].id == taskId) {
				return i;
			}
		}
		return -1;
	}
}
