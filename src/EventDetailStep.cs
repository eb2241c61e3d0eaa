/// <summary>
/// Two event detail steps as ints: NORMAL is 0, PRE_GO is 1.
/// </summary>
public enum EventDetailStep {
	NORMAL = 0,
	PRE_GO = 1
}
