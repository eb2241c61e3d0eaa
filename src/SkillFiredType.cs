/// <summary>
/// Stats a fired skill raises: experience, coins, fly energy, score multiplier or score count.
/// </summary>
public enum SkillFiredType
{
    EXP_UP,
    COIN_UP,
    FLY_ENERGY_UP,
    SCORE_MULTI_UP,
    SCORE_COUNT_UP
}
