/*
 * Subclasses supply a pattern name, which the shared player's level manager turns into level data.
 */
using UnityEngine;

public abstract class PatternSelector : MonoBehaviour
{
	protected abstract string GetNormalPattern();

	public virtual LevelData getNextPatternObjectData()
	{
		string pattern = GetNormalPattern();
		return Player.sharedPlayer().levelManager.GetCurrentLevelDataForOtherMode(pattern);
	}
}
