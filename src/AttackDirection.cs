/// <summary>
/// Four attack directions numbered 0 to 3, followed by NULL at 4.
/// </summary>
enum AttackDirection {
	LEFT = 0,
	RIGHT = 1,
	UP = 2,
	DOWN = 3,
	NULL = 4
}
