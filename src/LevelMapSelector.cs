/// <summary>
/// Returns the current level map name, and a map's data as a string.
/// </summary>
public interface LevelMapSelector
{
	string GetCurrentGameLevelMapName();

	string GetLevelMapData(string levelMapName);
}
