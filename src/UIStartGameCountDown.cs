/*
 * Runs the idle state before play and the start sequence. Start registers this object for the
 * init-complete notification. GameInitComplete makes sure the follower has a road, freezes camera
 * following and control, plays the idle camera animation and pauses the game. It then either
 * starts at once on a restart or shows the start panel. ActualStartGame resumes play and launches
 * a coroutine that posts the go notification, tweens a player child back into place and finally
 * calls SetSpeed, which restores following and control and sets the speed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
public class UIStartGameCountDown : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_GAME_INIT_COMPLETE);

		
		
        JinxAudioService.AudioService.PlayBGM ("bgm");
		
	}
	
	public void GameInitComplete(){
		
		

		// Fallback for when the first road's trigger never reached the follower: it finds road-vvv
		// by name and switches onto the Path under its RoadTrigger child by hand.
		if (Player.sharedPlayer ().roadFollower.pathScript == null) {
			Debug.LogError ("game started but road-vvv trigger is not triggered!");
			GameObject roadVVVGameObject = GameObject.Find("road-vvv");
			Path pathVVV = roadVVVGameObject.transform.FindChild("RoadTrigger").gameObject.transform.parent.gameObject.GetComponentsInChildren<Path>()[0];
			Player.sharedPlayer().roadFollower.OnSwitchRoad("RoadTrigger",pathVVV);	

		}
		
		Player.sharedPlayer ().cameraManager.followCamera.shouldFollowCamera = false;
		Player.sharedPlayer ().isControl = false;
		// Child index 3 is pushed back 25 units on local z; PlayStartAnimationWithDelay later
		// tweens it back to zero.
		Player.sharedPlayer ().transform.GetChild (3).localPosition = new Vector3 (0, 0, -25);
		
		Camera.main.transform.parent.gameObject.GetComponent<Animation>().Play("IdleCamera");	
		
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.INGAME_ON_IDLE);
		Player.sharedPlayer().PauseGame();
		
		
		// A restart skips the start panel, and the flag is cleared first so the next run shows the
		// panel again.
		if (GameStarter.SharedGameStarter.GetIsRestartGame()) {
			GameStarter.SharedGameStarter.SetIsRestartGame(false);
			ActualStartGame(true);
		} else {
		    this.transform.GetChild(0).gameObject.SetActive(true);
		}
		
		
		// Posted on both branches, after a restart has already begun play.
		NotificationCenter.DefaultCenter.PostNotification (this, JinXNotificationConstant.JINX_LOADING_COVER_HIDE);
	}
	
	/// <summary>
	/// Normal start; unlike the restart path, it records the start-button statistics below.
	/// </summary>
	void StartGame(){
		ActualStartGame(false);
	}
	
	void ActualStartGame(bool isRestartGame = false){
		
		Player.sharedPlayer().ReturnGame();
		Player.sharedPlayer ().isStarted = true;
		this.transform.GetChild(0).gameObject.SetActive(false);
		Camera.main.transform.parent.gameObject.GetComponent<Animation>().Play("StartCamera");

		JinxAudioService.AudioService.PlaytAudio ("StartGame", 1.0f);
        StartCoroutine(PlayStartAnimationWithDelay());
		
		
		// Start-button events go only to a start without restart, so restarts are not counted as
		// clicks.
		if (isRestartGame == false) {
		  IList<string> tdevenetparameters = new List<string>();
          JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent ("CLICK_START_GAME_BUTTON", tdevenetparameters);
          
          
          JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent ("CLICK_START_GAME_BUTTON",tdevenetparameters);
		
		  JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetStartGameWay (0);
		  
		  JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetEndUITiming();
          JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetStartBattlegroundTiming();	
		}
	}

	IEnumerator PlayStartAnimationWithDelay(){
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_GO);
		
		// The 1.2 second wait comes before the three-second linear tween, and the following
		// three-second wait matches it, so SetSpeed runs once the child is back at zero.
		yield return new WaitForSeconds (1.2f);
		
		
		
		HOTween.To (Player.sharedPlayer ().transform.GetChild (3), 3, new TweenParms().Prop ("localPosition", new Vector3 (0, 0, 0), false).Ease(EaseType.Linear));
		
		yield return new WaitForSeconds (3f);
		
		SetSpeed();
	}


	// Update is called once per frame
	public void Update () {
	}
	
	public void GuidePushMapCoverShow(){
	}
	
	public void GuidePushMapCoverHide(){
    }

	public void SetSpeed(){		
		
        IList<string> tdevenetparameters = new List<string>();
        // Both upload services receive the same event name with an empty parameter list.
        JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent ("SUCCESS_ENTER_BATTLEGROUND", tdevenetparameters);
          
          
        JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent ("SUCCESS_ENTER_BATTLEGROUND",tdevenetparameters);
        
		Player.sharedPlayer ().cameraManager.followCamera.shouldFollowCamera = true;
		
		
		// A newbie guide index of 0 leaves control off while camera following is on.
		if (JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() != 0) {
		  Player.sharedPlayer ().isControl = true;
        }
		
		
		// Game mode 16 takes the start speed from the level map configuration, replacing the
		// stored backup before it is applied.
		if (ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() == 16) {
			int taskId = ServiceFactory.SharedFactory.GetTaskService ().GetCurrentMainTask ().id;
			Player.sharedPlayer ().roadFollower.speedBackup = ServiceFactory.SharedFactory.GetLevelManager ().GetLevelMapConfiguration ().GetStartSpeed ();
		}
		
		// speedBackup feeds both the follower speed and StartMove, so the two start at the same
		// value.
		Player.sharedPlayer ().roadFollower.speed = Player.sharedPlayer ().roadFollower.speedBackup;
		// The proportion starts at 0.01 rather than 0, just past the start of the road.
		Player.sharedPlayer ().roadFollower.setCurrentProportion (0.01f);
		
		
			
		Player.sharedPlayer ().basicMovement.StartMove (Player.sharedPlayer ().roadFollower.speedBackup);
		Player.sharedPlayer ().GetComponent<PetPositionFix> ().StartFollowPlayer ();
		Player.sharedPlayer ().GetComponent<ElfPositionFix> ().StartFollowPlayer ();
		if (ServiceFactory.SharedFactory.GetTailService().GetUsedTail() != null) {
		}
	}


	public void GameUIModeSwitcher (){
	}


	public void RefreshInGameUIChallengeCount (){
	}

	public void RefreshGameEventTargetShow (){
	}
	
	 private IEnumerator YieldShowEventTargetShowPage(bool allTargetFinish){
 
       yield return null;
   
   }
	
	
	public void RefreshGameMainTaskNormalMode (){
	}
	
	private IEnumerator YieldShowMainTaskNormalModePanel(){
 
       // Waits five seconds before posting the normal main-task tip notification.
       yield return new WaitForSeconds(5f);
   
       NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_MAIN_TASK_TIP_NORMAL_SHOW);
   }
	
	
	public void RefreshInGameUIMainTaskTipNormalModeCount (){
		
		
	}


	private IEnumerator ShowMainTaskNormalModeSuccess(GameObject targetObj){
		
		yield return null;
		
	}
	
	private IEnumerator FitLabelLength(GameObject targetObj){
   
       yield return null;
   
   }



}
