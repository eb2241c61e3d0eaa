/*
 * Skips the pattern lookup and asks the level manager for current level data by suffix.
 */
using UnityEngine;

public class RoadBlockSelector : PatternSelector
{
	public string suffix = string.Empty;

	protected override string GetNormalPattern()
	{
		return null;
	}


	public override LevelData getNextPatternObjectData()
	{
		return Player.sharedPlayer().levelManager.GetCurrentLevelData(suffix);
	}
}
