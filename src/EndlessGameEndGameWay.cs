/// <summary>
/// How an endless run ended, as GameStatisticsService.SetEndGameWay stores it: 0 is unset, the
/// player code passes 2 for a fall and 3 for a crash, so a monster kill is 1.
/// </summary>
public enum EndlessGameEndGameWay
{
    KILLED_BY_MONSTER = 1
}
