/// <summary>
/// Lists monster states such as advancing, attacking, being hit back and warning.
/// </summary>
public enum MonsterState
{
    IDEL,
    ADVANCE,
    ATTACKING,
    BEATTACKBACK,
    BEHITBACK,
    DIEBACK,
    IDE,
    WARNING
}
