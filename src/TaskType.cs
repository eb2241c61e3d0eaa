/// <summary>
/// Six task categories, running from main and daily tasks to achievements.
/// </summary>
public enum TaskType
{
    MAIN_TASK,
    DAILY_TASK,
    BADGE_TASK,
    EVENT_MILESTONE_TASK,
    SKILL_TASK,
    ACHIEVEMENT_TASK
}
