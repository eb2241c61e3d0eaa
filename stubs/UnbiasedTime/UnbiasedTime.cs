// Stand-in for the UnbiasedTime plugin (a clock that resists device-time cheating; not in the repository):
// the game only asks it for the current time, which here is the machine's local time.
using System;

public class UnbiasedTime
{
	static readonly UnbiasedTime instance = new UnbiasedTime();

	public static UnbiasedTime Instance
	{
		get { return instance; }
	}

	public DateTime Now()
	{
		return DateTime.Now;
	}
}
