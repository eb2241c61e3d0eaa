/// <summary>
/// Skill kinds: PERMANNTE_SKILL, TASK_SKILL or TIME_SKILL, numbered 0 to 2.
/// </summary>
public enum SkillType
{
    PERMANNTE_SKILL,
    TASK_SKILL,
    TIME_SKILL
}
