/// <summary>
/// The current and the last game mode, saved in prefs; 0 until a mode is set.
/// </summary>
public class GameModeService : IGameModeService {
	private const string CURRENT_GAME_MODE_KEY = "CURRENT_GAME_MODE_KEY";
	private const string LAST_GAME_MODE_KEY = "LAST_GAME_MODE_KEY";

	public int GetCurrentGameMode() {
		return PreviewLabs.PlayerPrefs.GetInt(CURRENT_GAME_MODE_KEY);
	}

	public void SetCurrentGameMode(int currentMode) {
		PreviewLabs.PlayerPrefs.SetInt(CURRENT_GAME_MODE_KEY, currentMode, true);
	}

	public int GetLastGameMode() {
		return PreviewLabs.PlayerPrefs.GetInt(LAST_GAME_MODE_KEY);
	}

	public void SetLastGameMode(int inGameMode) {
		PreviewLabs.PlayerPrefs.SetInt(LAST_GAME_MODE_KEY, inGameMode, true);
	}

	public bool GetIsLastGameModeNotSave() {
		throw new System.NotSupportedException();
	}

	public void SetIstOpushMap(bool setvalue) {
		throw new System.NotSupportedException();
	}
}
