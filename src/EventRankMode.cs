/// <summary>
/// Two event rank modes as ints: NORMAL is 0, RETURN is 1.
/// </summary>
public enum EventRankMode {
	NORMAL = 0,
	RETURN = 1
}
