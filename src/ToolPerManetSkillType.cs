/// <summary>
/// Permanent tool skill kinds: three *_UP boosts, four *_EFFECT kinds, and TOOL_TIME_UP.
/// </summary>
public enum ToolPerManetSkillType
{
    COIN_UP,
    SCORE_UP,
    EXP_UP,
    MAGNET_EFFECT,
    SHIED_EFFECT,
    DOUBLECOIN_EFFECT,
    ENLARGE_EFFECT,
    TOOL_TIME_UP
}
