/*
 * Start data made of an initial speed and a loopBackGroup integer.
 */
using UnityEngine;

public class PushMapStartData
{
	public float startSpeed;
	public int loopBackGroup;
}
