using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Task ids, achievement keys and main-task steps are all plain ints here, so callers must pass the
/// kind each member names.
/// </summary>
public interface ITaskService
{
    void OnKPIChanged(string targetType, int amount);
    /// <summary>
    /// 增加可用任务
    /// </summary>
    /// <param name="AddTasksIdList"></param>
    void AddActiveTask(IList<int> AddTasksIdList);
    /// <summary>
    /// 减少可用任务
    /// </summary>
    /// <param name="ReduceTasksIdList"></param>
    void ReduceUnactiveTask(IList<int> ReduceTasksIdList);
    /// <summary>
    /// 事件奇遇任务添加入可用任务
    /// </summary>
    /// <param name="addTask"></param>
    void AddEventMilestoneTask(Task addTask);
    /// <summary>
    /// Takes a concrete List&lt;int&gt;, unlike AddActiveTask, which accepts any IList&lt;int&gt;.
    /// </summary>
    void AddSkillActiveTask(List<int> skilltasksid);
    /// <summary>
    /// 减少事件奇遇任务
    /// </summary>
    void ReduceEventMilestoneTask();
    /// <summary>
    /// 每日重置一次性任务
    /// </summary>
    void ResetDisposableTasks();
    /// <summary>
    /// 重置特定条件任务
    /// </summary>
    void ResetOneTimeConditionTask();
    /// <summary>
    /// Removes one id at a time, while AddSkillActiveTask adds skill tasks in batches.
    /// </summary>
    void RemoveSkillTaskWithId(int taskid);
    /// <summary>
    /// 指定任务的完成状态
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    bool GetTaskIsComplete(int id);

    /// <summary>
    /// Setter counterpart of GetTaskIsComplete, keyed by the same task id.
    /// </summary>
    void SetTaskIsComplete(int id,bool isComplete);
    /// <summary>
    /// 指定任务的领取状态
    /// </summary>
    /// <param name="id"></param>
    bool GetTaskIsGetReward(int id);

    void SetTaskIsGetReward(int id,bool isGetReward);
    /// <summary>
    /// 获得指定任务的当前进度
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    int GetTaskProgressCurrentCount(int id);
    /// <summary>
    /// 设置指定任务的当前进度
    /// </summary>
    /// <param name="id"></param>
    /// <param name="count"></param>
    void SetTaskProgressCurrentCount(int id, int count);
    void Initailize();
    /// <summary>
    /// 加载任务数据 
    /// </summary>
    void LoadAllTasks();
    /// <summary>
    /// 获取任务信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
   Task GetAssignTask(int id);
    /// <summary>
    /// 设置任务
    /// </summary>
    /// <param name="key"></param>
    /// <param name="index"></param>
    void SetAchievement(int key, int index);
    /// <summary>
    /// Read counterpart of SetAchievement, keyed by the same int key.
    /// </summary>
    int GetAchievement(int key);
    /// <summary>
    /// 取得当天的所有每日任务(包括完成和没完成的)
    /// </summary>
    IList<Task> GetTodayDailyTasks();
    /// <summary>
    /// 检查是否领取到所有的每日日常任务奖励
    /// </summary>
    /// <returns></returns>
    bool CheckDailyTasksAreGetReward();
    /// <summary>
    /// The interface does not force a GetCanRefreshDailyTasks check before this call; callers have
    /// to make it.
    /// </summary>
    void RefreshDailyTasks();
    /// <summary>
    /// 刷新今日日常任务池
    /// </summary>
    /// <returns></returns>
    bool GetCanRefreshDailyTasks();
    /// <summary>
    /// 每日任务刷新次数
    /// </summary>
    /// <returns></returns>
    int GetDailyTaskRefreshCount();
    void SetDailyTaskRefreshCount(int count);
    /// <summary>
    /// 是否显示右侧面板“今日任务”通知
    /// </summary>
    /// <returns></returns>
    bool GetDailyTaskTipMessage();
    /// <summary>
    /// 是否显示右侧面板“奖励任务”通知
    /// </summary>
    /// <returns></returns>
    bool GetAchievmentTaskTipMessage();
    /// <summary>
    /// 取得奖励任务的任务列表
    /// </summary>
    /// <returns></returns>
    IList<Task> GetAchievementTaskList();
    /// <summary>
    /// 取得准备进行的主线任务
    /// </summary>
    /// <returns></returns>
    Task GetCurrentMainTask();
    /// <summary>
    /// Takes a step number, not a task id; GetTaskWithTaskId is the lookup by id.
    /// </summary>
    Task GetMainTaskWithStepId(int step);
    /// <summary>
    /// 获得玩家走到的主线任务步数(完成一个主线任务的步数就会加1)
    /// </summary>
    /// <returns></returns>
    int GetMainTasksStep();
    void SetMainTasksStep(int step);
    void AddNextAchievementTask(Task task);
    int GetPushMapNormalTaskStep();
    void RemoveLastAchievmentTask(Task task);
    Task GetTaskWithTaskId(int taskId);
    IList<Task> GetBadgeTasks(int BadgeLevel);
    IList<Task> GetAllMainTasks();
    /// <summary>
    /// Goes from task id to step, the reverse direction of GetMainTaskWithStepId.
    /// </summary>
    int GetTargetMainTaskStepById(int taskId);
}
