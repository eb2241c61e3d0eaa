/// <summary>
/// Enumerates the tool kinds that skill bonuses and details are keyed by.
/// </summary>
public enum TOOL_TYPE
{
    SHIELD,
    DIE_RUSH,
    MAGNET,
    ENLARGE,
    DOULE_COIN,
    MYSTERIOUS_BOX,
    SCORE_MULTIPLIER_UP,
    LIFE_RELAY
}
