using System.Collections;
using UnityEngine;
using PreviewLabs;

public class GameStarter : MonoBehaviour
{

	public const string IS_RESTART_GAME = "IS_RESTART_GAME";

	/// <summary>
	/// Created on first access and kept across scene loads, so the coroutine started in ReStartGame
	/// survives the scene it replaces.
	/// </summary>
	public static GameStarter SharedGameStarter
	{
		get {
			if (!_sharedInstance) {
				GameObject obj = new GameObject("Default GameStarter");
				DontDestroyOnLoad(obj);
				_sharedInstance = obj.AddComponent<GameStarter>();
			}
			return _sharedInstance;
		}
	}
	
	private static GameStarter _sharedInstance;

	// Whether the run started last is an event's (its result sends the score to the event server).
	public bool isWeekEvent;

    void Start()
    {
    }
	public void ReStartGame(){
		// The flag is stored before the load starts, so the new scene can read it through
		// GetIsRestartGame.
		SetIsRestartGame(true);
        StartCoroutine(LoadScene("JinX_0920"));
    }

    public IEnumerator LoadScene(string sceneName)
    {
        yield return new WaitForSeconds(0.05f);
        AsyncOperation async = Application.LoadLevelAsync(sceneName);
        yield return async;
    }
    public void SetIsRestartGame(bool isRestart)
    {
        PreviewLabs.PlayerPrefs.SetBool(IS_RESTART_GAME, isRestart, true);
    }

    public bool GetIsRestartGame()
    {
        return PreviewLabs.PlayerPrefs.GetBool(IS_RESTART_GAME);
    }

	/// <summary>
	/// Starts a run in the given mode from the home screen, as the map's start does: the game's skills, the mode, the
	/// disposable tasks afresh, then the game scene.
	/// </summary>
	public void StartGame( int gameMode , bool isWeekEvent = false ) {
		ServiceFactory.SharedFactory.GetSkillService().SetAllGameSkillList();
		ServiceFactory.SharedFactory.GetGameModeService().SetCurrentGameMode(gameMode);
		ServiceFactory.SharedFactory.GetTaskService().ResetDisposableTasks();
		SetIsRestartGame(false);
		this.isWeekEvent = isWeekEvent;
		StartCoroutine(LoadScene("sceneRoadBlock_yu_0320"));
	}


	public void ReturnUI() {
		StartCoroutine(LoadScene("UI_0320_Final"));
	}
}
