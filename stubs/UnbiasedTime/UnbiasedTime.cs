// Stand-in for the UnbiasedTime plugin (a clock that resists device-time cheating; not in the repository):
// the game only asks it for the current time, which here is the machine's local time, moved on by an offset
// that only tests and the start's `call` set (AddHours); the engine's reset sets it back.
using System;

public class UnbiasedTime
{
	static readonly UnbiasedTime instance = new UnbiasedTime();

	public static UnbiasedTime Instance
	{
		get { return instance; }
	}

	public TimeSpan offset;

	public DateTime Now()
	{
		return DateTime.Now + offset;
	}

	public void AddHours(int hours)
	{
		offset += TimeSpan.FromHours(hours);
	}
}
