/// <summary>
/// Four event states as ints, from PRE_OPEN at 0 to OPEN at 3.
/// </summary>
public enum EventStatus {
	PRE_OPEN = 0,
	CLOSED = 1,
	NOT_IN_WINDOW = 2,
	OPEN = 3
}
