/// <summary>
/// Card states as ints: NORMAL variants take 0 to 3, UPGRADE variants 4 to 9.
/// </summary>
public enum CardStatus
{
	NORMAL = 0,
	NORMAL_TEAM = 1,
	NORMAL_SELECTED = 2,
	NORMAL_TEAM_SELECTED = 3,
	UPGRADE_SELECTED = 4,
	UPGRADE_TEAM = 5,
	UPGRADE_TEAM_SELECTED = 6,
	UPGRADE_CHOSE_OK = 7,
	UPGRADE_CHOSE_CANCEL = 8,
	UPGRADE_CHOSE_DISABEL = 9,
}
