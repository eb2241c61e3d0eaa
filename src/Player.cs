/*
 * Runs the player in an endless-runner level: it turns input codes into lane changes, swims up and
 * down, tracks distance, score and coins, and handles invincibility, shield hits and death.
 * Vertical physics and lane motion go to the BasicMovement on the same object. Other systems hear
 * about events through NotificationCenter posts rather than direct calls. Awake registers the
 * static instance returned by sharedPlayer() and caches components, and OnDestroy clears it. Init
 * must then run before Update or UserInput do anything, because both bail out while the inited
 * flag is false. Each Update sets the shared Player.dt first, then advances the timed effects, the
 * superjump trigger, the score and the distance milestones with it.
 */
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
	/// <summary>
	/// Forwards to basicMovement, which Awake assigns, so these accessors only work after Awake has
	/// run.
	/// </summary>
	public float velocityY
	{
		get
		{
			return this.basicMovement.GetVelocityY();
		}
		set
		{
			this.basicMovement.SetVelocityY(value);
		}
	}

	public float gravity
	{
		get
		{
			return this.basicMovement.GetGravity();
		}
		set
		{
			this.basicMovement.SetGravity(value);
		}
	}

	public float normalGravity
	{
		get
		{
			return this.basicMovement.GetNormalGravity();
		}
	}

	public float normalVelocityY
	{
		get
		{
			return this.basicMovement.GetNomalVlocity();
		}
	}

	public float currentGroundLevel
	{
		get
		{
			return this._currentGroundLevel;
		}
		set
		{
			this._currentGroundLevel = value;
		}
	}

	/// <summary>
	/// The coin count is stored in _coin multiplied by 1000, and the getter truncates. Setting 7
	/// stores 7000 and reads back 7. Compound updates such as coin += n read through the getter
	/// first.
	/// </summary>
	public int coin
	{
		get
		{
			return (int)(this._coin / 1000f);
		}
		set
		{
			this._coin = (float)value * 1000f;
		}
	}

	/// <summary>
	/// The score is stored divided by 100 and multiplied back on read. Setting 250 stores 2.5 and
	/// reads back 250.
	/// </summary>
	public float score
	{
		get
		{
			return this._score * 100f;
		}
		set
		{
			this._score = value / 100f;
		}
	}

	/// <summary>
	/// The multiplier is stored multiplied by 100. Setting 1.5 stores 150 and reads back 1.5.
	/// _currentScoreMultiplier starts at 0, so the multiplier reads 0 until Init or another update
	/// sets it.
	/// </summary>
	public float currentScoreMultiplier
	{
		get
		{
			return this._currentScoreMultiplier / 100f;
		}
		set
		{
			this._currentScoreMultiplier = value * 100f;
		}
	}

	public bool isControl
	{
		get
		{
			return this._isControl;
		}
		set
		{
			this._isControl = value;
		}
	}

	public bool isStarted
	{
		get
		{
			return this._isStarted;
		}
		set
		{
			this._isStarted = value;
		}
	}

	public bool GetIsSlopingUp
	{
		get
		{
			return false;
		}
	}

	private float leftRightXStart
	{
		get
		{
			return this._leftRightXStart;
		}
		set
		{
			this._leftRightXStart = value;
		}
	}

	/// <summary>
	/// Returns the looping shake tween that Die creates. It stays null until the player has died
	/// once.
	/// </summary>
	public Tweener GetMomoTweener()
	{
		return this.momoTweener;
	}

	public bool CanSwimDown()
	{
		return this.canSwimDown;
	}

	public void SetCanSwimDown(bool _canSwimDown)
	{
		this.canSwimDown = _canSwimDown;
	}

	public bool GetIsBossMod()
	{
		return this.isBossMod;
	}

	/// <summary>
	/// Setting true posts a dodge-tween refresh and asks the UI to slide out of the screen. Setting
	/// false asks it to slide back in. The flight variant below does the same with its own flag.
	/// </summary>
	public void SetIsNeedPuaseDodgeStatus(bool isNeedPuase)
	{
		this.isNeedPuaseDodgeStatus = isNeedPuase;
		if (isNeedPuase)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_NARROWLY_DODGE_TWEEN_REFRESH);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_UI_OUTOF_SCREEN);
		}
		else
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_UI_INTO_SCREEN);
		}
	}

	public bool GetIsNeedPuaseDodgeStatus()
	{
		return this.isNeedPuaseDodgeStatus;
	}

	public void SetISneedPuaseDodgeFligth(bool isneedPuse)
	{
		this.isNeedPuseDodgeInFligth = isneedPuse;
		if (isneedPuse)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_NARROWLY_DODGE_TWEEN_REFRESH);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_UI_OUTOF_SCREEN);
		}
		else
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_UI_INTO_SCREEN);
		}
	}

	public bool GetISneedPuaseDodgeFligth()
	{
		return this.isNeedPuseDodgeInFligth;
	}

	/// <summary>
	/// Leaving boss mode starts DealyCreate, which blocks boss attacker creation for 20 seconds.
	/// Each call with false starts its own coroutine, so overlapping calls re-enable creation when
	/// the earliest one finishes.
	/// </summary>
	public void SetIsBossMod(bool thisIsbossMod)
	{
		this.isBossMod = thisIsbossMod;
		if (!thisIsbossMod)
		{
			base.StartCoroutine(this.DealyCreate());
		}
	}

	public bool GetIsQTEMod()
	{
		return this.isQTEMod;
	}

	public void SetIsQTEMod(bool isqte)
	{
		this.isQTEMod = isqte;
	}

	/// <summary>
	/// WaitForSeconds runs on scaled game time, so the 20-second block stretches if Time.timeScale
	/// is lowered.
	/// </summary>
	private IEnumerator DealyCreate()
	{
        this.SetIsBossAttackerCanCreate(false);
		yield return new WaitForSeconds(20f);
        this.SetIsBossAttackerCanCreate(true);
		yield break;
	}

	public bool GetBossAttackerCanCreate()
	{
		return this.isBossAttackerCanCreate;
	}

	public void SetIsBossAttackerCanCreate(bool can)
	{
		this.isBossAttackerCanCreate = can;
	}

	/// <summary>
	/// Clears the static instance so sharedPlayer() returns null once this object is gone.
	/// </summary>
	protected virtual void OnDestroy()
	{
		Player._sharedPlayer = null;
	}

	/// <summary>
	/// Returns the last milestone passed. With nextDistance 1500 and an interval of 500 it returns
	/// 1000. After the 2000 milestone the interval is 1000 and nextDistance is 3000, so it returns
	/// 2000.
	/// </summary>
	public int GetLastDistance()
	{
		return this.nextDistance - Player.DISTANCE_INTERVAL;
	}

	public bool isFixedDt()
	{
		return this.useFixedDt;
	}

	/// <summary>
	/// Both the start and end of fixed-dt mode zero superjumpZPropDelta, which drops any overshoot
	/// carried from the last superjump trigger.
	/// </summary>
	public void startFixedDt()
	{
		this.useFixedDt = true;
		this.superjumpZPropDelta = 0f;
	}

	public void endFixedDt()
	{
		this.useFixedDt = false;
		this.superjumpZPropDelta = 0f;
	}

	public void setHeightAboveWaypoint(float height)
	{
	}

	public float getHeightAboveWaypoint()
	{
		return 1f;
	}

	public bool IsBouncingFromSide()
	{
		return this.isBouncingFromSide;
	}

	public bool IsSuperJumping()
	{
		return this.isSuperjumping;
	}

	public int GetTopLevel()
	{
		return this.topLevelCount;
	}

	public bool IsAutoTurning()
	{
		return this.isAutoTurning;
	}

	public bool isFreezeLeftRight()
	{
		return this.freezeLeftRight;
	}

	public void setFreezeLeftRight(bool value)
	{
		this.freezeLeftRight = value;
	}

	/// <summary>
	/// Acts only while an intro prompt is active (introType &gt;= 0) and the userInput field
	/// matches it. It then records the prompt in lastIntroType, marks the intro finished with -1,
	/// tweens clockScale back to 1 over 0.2 s, clears introPause, and posts the intro-hide and
	/// tool-timer-play notifications.
	/// </summary>
	public void endIntroIfNecessary()
	{
		if (this.introType >= 0f)
		{
			if (this.userInput == this.introType)
			{
				this.lastIntroType = this.introType;
				this.introType = -1f;
				HOTween.To(Player.sharedPlayer(), 0.2f, new TweenParms().Prop("clockScale", 1f));
				NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_INTRO_HIDE);
				Player.sharedPlayer().introPause = false;
				NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_TOOL_TIMER_PLAY);
			}
		}
	}

	public float getLastIntroType()
	{
		return this.lastIntroType;
	}

	public float GetIntroType()
	{
		return this.introType;
	}

	public void SetIntroType(float _type)
	{
		this.introType = _type;
	}

	/// <summary>
	/// Arms the local-Y interpolation that Update advances. Setting localYDuration to 0 makes it
	/// non-negative, which is the "running" condition. The start height is sampled from the current
	/// transform.
	/// </summary>
	public void startTweenLocalY(float _localYEnd, float __localYTotalTime)
	{
		this.localYStart = base.transform.localPosition.y;
		this.localYEnd = _localYEnd;
		this.localYDuration = 0f;
		this.localYTotalTime = __localYTotalTime;
	}

	/// <summary>
	/// Arms the rising movement that Update lerps between the two positions. When it finishes,
	/// Update hands control back to the player.
	/// </summary>
	public void startRising(Vector3 _playerRisingStart, Vector3 _playerRisingEnd, float _playerRisingTotalTime)
	{
		this.playerRisingStart = _playerRisingStart;
		this.playerRisingEnd = _playerRisingEnd;
		this.playerRisingDuration = 0f;
		this.playerRisingTotalTime = _playerRisingTotalTime;
	}

	public void completeLeftRightMovement()
	{
		this.basicMovement.completeLeftRightMovement();
	}

	private void reverseLeftRightMovement()
	{
	}

	public void completeCamLeftRightMovement()
	{
	}

	private void reverseCamLeftRightMovement()
	{
	}

	public bool GetInited()
	{
		return this.inited;
	}

	/// <summary>
	/// Sets inited first, which lets Update and UserInput run. It then looks up scene objects by
	/// name, so each named object must exist or the following GetComponent or transform access
	/// throws. The under-sea follower becomes the active roadFollower with speed 0, and the fever
	/// follower is parked inactive. The jump camera ratios are backed up, and the score multiplier
	/// is seeded from the team lineup for the current event type.
	/// </summary>
	public void Init()
	{
        this.inited = true;
        this.underRoadFollower = GameObject.Find("RoadFollowerTrigger").GetComponent<RoadFollower>();
        this.underRoadFollower.transform.localPosition = Vector3.zero;
        // Makes sure the parent's sixth child (index 5) is active before play starts.
        if (!this.transform.parent.GetChild(5).gameObject.activeInHierarchy)
        {
            this.transform.parent.GetChild(5).gameObject.SetActive(true);
        }
        this.feverRoadFollower = GameObject.Find("FeverFollowerTrigger").GetComponent<RoadFollower>();
        this.feverRoadFollower.transform.localPosition = Vector3.zero;
        this.feverRoadFollower.gameObject.SetActive(false);
        this.roadFollower = this.underRoadFollower;
        this.roadFollower.speed = 0f;
        this.seaRoadStart = GameObject.Find("road-sea-start");
        this.feverRoadStart = GameObject.Find("road-Fever-Start");
        Camera.main.farClipPlane = this.cameraManager.followCamera.cameraFarClip;
        this.jieliEffect = GameObject.Find("jieliEffect").transform.GetChild(0).gameObject;
        this.jumpCameraTargetHeightRatioBackup = this.cameraManager.followCamera.jumpCameraTargetHeightRatio;
        this.jumpCameraHeightRatioBackup = this.cameraManager.followCamera.jumpCameraHeightRatio;
        if (!RenderSettings.fog)
        {
            RenderSettings.fog = true;
        }
        this.superJumpMagnetTrigger = GameObject.Find("SuperjumpMagnetTrigger").gameObject;
        base.GetComponent<PetPositionFix>().SetupPetPosition();
        base.GetComponent<ElfPositionFix>().SetupElfPosition();
        this.UpdatacurrentScoreMultiplier(ServiceFactory.SharedFactory.GetLineUpService().GetTeamScoreMultiplier(GameStarter.SharedGameStarter.isWeekEvent));
	}

	/// <summary>
	/// Awake caches the sibling components and registers this instance as the shared player. It
	/// then resets the statics: Player.dt to a 1/60 s step, isDodge, and DISTANCE_INTERVAL to 500.
	/// Static fields outlive a scene reload, so values from a previous run would otherwise carry
	/// over. It also subscribes to the pause and return notifications, loads the level map data,
	/// adds the helper components at runtime, and caches the three children under child 6.
	/// </summary>
	private void Awake()
	{
		this.basicMovement = base.gameObject.GetComponent<BasicMovement>();
		this.cameraManager = base.GetComponent<CameraManager>();
		this.feverModeManager = base.GetComponent<FeverModeManager>();
        Player.dt = 0.016666668f;
		this.isControl = false;
		this.screenScale = (float)Screen.width / (float)Screen.height / 0.5633803f;
		Player._sharedPlayer = this;
		this.playerCollider = base.gameObject.transform.GetChild(0).gameObject;
		this.isStop = false;
		this.alive = true;
		Player.isDodge = false;
		this.isNewRecordShow = false;
		// Update raises this static interval to 1000 after the 2000 milestone, so it must be put
		// back to 500 here for each new run.
		Player.DISTANCE_INTERVAL = 500;
		this.nextDistance = Player.DISTANCE_INTERVAL;
		Application.targetFrameRate = 45;
		this.swimDownCameraTargetYOffset = 0f;
		this.swimDownCameraHeightOffset = 0f;
		this.pauseCenter = NotificationCenter.DefaultCenter;
		this.pauseCenter.AddObserver(this, NotificationConstant.INGAME_PAUSE_GAME, null);
		this.pauseCenter.AddObserver(this, NotificationConstant.INGAME_RETURN_GAME, null);
		this.levelManager = JinxServiceFactory.SharedRegisterInterface().GetLevelManager();
		this.levelManager.LoadLevelMapData();
		this.roadChanger = base.gameObject.AddComponent<RoadChanger>();
		this.swichRoadCrashCheck = base.gameObject.AddComponent<SwichRoadCrashCheck>();
		this.ingamedatamanager = base.gameObject.AddComponent<InGameDataManager>();
		this.particleActiveManager = base.gameObject.AddComponent<ParticleActiveManager>();
		this.blood0 = base.transform.GetChild(6).GetChild(0).gameObject;
		this.blood1 = base.transform.GetChild(6).GetChild(1).gameObject;
		this.blood2 = base.transform.GetChild(6).GetChild(2).gameObject;
	}

	/// <summary>
	/// The loop stops at childCount - 1, so the main camera's last child is never toggled by the
	/// show or hide methods.
	/// </summary>
	private void ShowUnderSeaEffect()
	{
		for (int i = 0; i < Camera.main.transform.childCount - 1; i++)
		{
			Camera.main.transform.GetChild(i).gameObject.SetActive(true);
		}
	}

	private void HideUnderSeaEffect()
	{
		for (int i = 0; i < Camera.main.transform.childCount - 1; i++)
		{
			Camera.main.transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Hides the whale object if one exists under Player and turns the under-sea camera effects on
	/// for the default road.
	/// </summary>
	private void Start()
	{
		this.speed = Player.normalSpeed;
		this.leftRightStatus = LeftRightStatus.MIDDLE;
		this.whale = GameObject.Find("Player/Whale");
		if (this.whale != null)
		{
			this.whale.SetActive(false);
		}
		this.ShowUnderSeaEffect();
	}

	/// <summary>
	/// Shows the relay effect for 2 seconds, then applies the multiplier gains in OnJieLiOver.
	/// </summary>
	public void OnJieLi()
	{
		this.jieliEffect.SetActive(true);
		base.StartCoroutine(this.OnJieLiOver());
	}

	/// <summary>
	/// Any bonus banked in SkillScoreMultiplier is applied first and cleared, then the team delta
	/// is added. Example: multiplier 2.0 with 0.3 banked gives 2.3, then 2.8 after the 0.5 delta.
	/// The final call posts the UI update.
	/// </summary>
	private IEnumerator OnJieLiOver()
	{
		yield return new WaitForSeconds(2f);
		this.jieliEffect.SetActive(false);
		if (this.SkillScoreMultiplier != 0f)
		{
			this.currentScoreMultiplier += this.SkillScoreMultiplier;
			this.SkillScoreMultiplier = 0f;
		}
		this.currentScoreMultiplier += Player.TEAM_SCORE_MULTIPLIER_DELTA;
		this.UpdatacurrentScoreMultiplier(this.currentScoreMultiplier);
		yield break;
	}

	public bool IsIllegalFlying()
	{
		return false;
	}

	private void SetLastLeftRightStatus()
	{
	}

	/// <summary>
	/// Input codes as handled here: 0 is left, 1 is right, 2 is up and 3 is down; -1 is never
	/// stored as lastUserInput. Input is ignored before Init, after death, while paused, or after a
	/// crash death. Without control, only the input that matches the active intro prompt passes.
	/// introType is a float, so these comparisons convert the int code.
	/// </summary>
	public void UserInput(int userInput)
	{
		if (!this.inited || !this.alive || this.isPause || this.crashDie || (!this.isControl && userInput != this.introType))
		{
			return;
		}
		// While a xiang path is pending, pressing toward the side the player already occupies (or
		// any side while lanes are frozen) only marks hasSwitchedToXiang and returns. Because &&
		// binds tighter than ||, the !hasSwitchedToXiang check covers only the left-input case.
		if (this.xiangPath != null && (this.isControl || this.introType >= 0f) && (userInput == this.introType || this.introType == -1f))
		{
			if ((!this.hasSwitchedToXiang && userInput == 0 && (this.freezeLeftRight || this.leftRightStatus == LeftRightStatus.LEFT)) || (userInput == 1 && (this.freezeLeftRight || this.leftRightStatus == LeftRightStatus.RIGHT)))
			{
				Debug.Log("set hasSwitchedToXiang to true");
				this.endIntroIfNecessary();
				this.hasSwitchedToXiang = true;
				return;
			}
			if (this.hasSwitchedToXiang && ((this.introType == 0f && this.leftRightStatus == LeftRightStatus.LEFT) || (this.introType == 1f && this.leftRightStatus == LeftRightStatus.RIGHT)))
			{
				this.endIntroIfNecessary();
			}
		}
		if (userInput == 0)
		{
			if (this.CheckLeftIsSafe())
			{
				this.leftRightStateIndex = 1;
				// CrashLeftCheck returns -1 when nothing is in the way. Otherwise the distance is
				// turned into a time using the current road speed.
				float leftCrashDistance = (float)this.swichRoadCrashCheck.CrashLeftCheck();
				if (leftCrashDistance == -1f)
				{
					this.turnLeft(false);
				}
				else
				{
					float timeToLeftCrash = leftCrashDistance / this.roadFollower.speed;
					// If the crash is more than 0.3 s plus a normal turn away, the crash is
					// scheduled at that time and the turn is stretched to finish 0.3 s early as a
					// jump attack. Example at speed 20: 10 units gives 0.5 s, 0.2 > 0.18, so
					// CrashDo(0.5) with a 0.2 s turn. At 8 units it is 0.4 s, so CrashDo(0.3) with
					// a normal turn.
					if (timeToLeftCrash - 0.3f > this.leftRightTime)
					{
						this.swichRoadCrashCheck.CrashDo(timeToLeftCrash);
						timeToLeftCrash -= 0.3f;
						this.turnLeft(timeToLeftCrash, true);
					}
					else
					{
						this.swichRoadCrashCheck.CrashDo(timeToLeftCrash - 0.1f);
						this.turnLeft(false);
					}
				}
			}
		}
		else if (userInput == 1 && this.CheckRightIsSafe())
		{
			// Mirror of the left branch, using the right-side crash check and timing rules.
			this.leftRightStateIndex = 2;
			float rightCrashDistance = (float)this.swichRoadCrashCheck.CrashRightCheck();
			if (rightCrashDistance == -1f)
			{
				this.turnRight(false);
			}
			else
			{
				float timeToRightCrash = rightCrashDistance / this.roadFollower.speed;
				if (timeToRightCrash - 0.3f > this.leftRightTime)
				{
					this.swichRoadCrashCheck.CrashDo(timeToRightCrash);
					timeToRightCrash -= 0.3f;
					this.turnRight(timeToRightCrash, true);
				}
				else
				{
					this.swichRoadCrashCheck.CrashDo(timeToRightCrash - 0.1f);
					this.turnRight(false);
				}
			}
		}
		// Swimming down needs the down clamp to be off, control or an active intro, no flight, and
		// code 3 matching the prompt if there is one. During a turn the request is queued in
		// ReadyUpOrDown for ReverceUpOrDown instead.
		if (!this.downFactorSwitch)
		{
			if (this.isControl || this.introType >= 0f)
			{
				if (!this.isFlight && userInput == 3)
				{
					if (userInput == this.introType || this.introType == -1f)
					{
						if (this.basicMovement.isTurnning)
						{
							this.ReadyUpOrDown = 1;
							return;
						}
						// With an obstacle below, the dive is planned to stop 3 units short when
						// there is room. Example: 15 units at speed 20 becomes 12 / 20 = 0.6 s.
						// With no obstacle the default 0.6 s is used.
						float downCrashDistance = (float)this.swichRoadCrashCheck.CrashDownCheck();
						if (downCrashDistance == -1f)
						{
							this.SwimDown(0.6f);
						}
						else
						{
							if (downCrashDistance - 3f > 0f)
							{
								downCrashDistance -= 3f;
							}
							float endDownTime = downCrashDistance / this.roadFollower.speed;
							this.SwimDown(endDownTime);
						}
						// The slope sound plays even when SwimDown returns early because of
						// autopilot or canSwimDown.
						JinxAudioService.AudioService.PlaytAudio("Slope", 1f);
					}
				}
			}
		}
		// Swimming up needs the up clamp to be off, the player in the middle layer or paused on an
		// intro, control or an active intro, and no flight.
		if (!this.upFactorSwitch && (this.basicMovement.isInMiddleLayer() || this.introPause) && (this.isControl || this.introType >= 0f) && !this.isFlight)
		{
			if (userInput == 2 && (userInput == this.introType || this.introType == -1f))
			{
				if (this.basicMovement.isTurnning)
				{
					this.ReadyUpOrDown = 0;
					return;
				}
				// SwimDown sets swimDownDuration to 0, so a dive in progress is ended before
				// jumping.
				if (this.swimDownDuration != -1f)
				{
					this.swichRoadCrashCheck.CleanTarget();
					this.basicMovement.EndDown();
				}
				// In boss mode with a ground or midair target lock, the up input becomes an attack
				// wind-up. Control is dropped, 2 s of invincibility starts without blinking, and
				// isReadyAttack is raised.
				if ((this.isGroundTargetlock || this.isMidairTargetlock) && this.isBossMod)
				{
					this.endIntroIfNecessary();
					this.isControl = false;
					this.InvincibleStart(2f, false);
					this.isReadyAttack = true;
				}
				else
				{
					this.SwimUp();
					this.endIntroIfNecessary();
				}
			}
		}
		else if (!this.upFactorSwitch && userInput == 2 && this.basicMovement.downDuration != -1f && (this.isControl || this.introType >= 0f))
		{
			if (this.basicMovement.isTurnning)
			{
				this.ReadyUpOrDown = 0;
				return;
			}
			this.swichRoadCrashCheck.CleanTarget();
			this.basicMovement.EndDown();
			Debug.LogError("swim up from swim down!!!");
			this.SwimUp();
		}
		if (userInput != -1)
		{
			this.lastUserInput = userInput;
		}
	}

	/// <summary>
	/// Replays an up or down request that UserInput queued during a turn: 0 swims up, 1 dives for 1
	/// s. The slot is reset to -1 first, so each queued request runs once.
	/// </summary>
	public void ReverceUpOrDown()
	{
		if (this.ReadyUpOrDown == 0)
		{
			this.ReadyUpOrDown = -1;
			this.SwimUp();
		}
		else if (this.ReadyUpOrDown == 1)
		{
			this.ReadyUpOrDown = -1;
			this.SwimDown(1f);
		}
	}

	/// <summary>
	/// The attack state and the climb and fly height checks run every frame, even before Init.
	/// </summary>
	private void Update()
	{
		this.SetAttackingState(this.basicMovement.isJumping || this.basicMovement.isDown || this.basicMovement.isTurnning);
		this.CheckClimbWallTopY();
		this.CheckFlyTopY();
		if (!this.inited)
		{
			return;
		}
		// Skips the first dtBeginSample frames, then averages the next dtTotalSample frame times.
		// The result maps to 0.02² / average, so an average of 0.025 s gives 0.016. dtFixed stops
		// further sampling.
		if (!this.dtFixed)
		{
			if (this.dtBeginSampleCount < this.dtBeginSample)
			{
				this.dtBeginSampleCount += 1f;
			}
			else
			{
				Player.dt = Time.deltaTime;
			}
		}
		if (this.dtBeginSampleCount >= this.dtBeginSample && !this.dtFixed && this.dtSampleCount < this.dtTotalSample)
		{
			this.dtSampleCount += 1f;
			this.avgDt += Time.deltaTime;
			if (this.dtSampleCount == this.dtTotalSample)
			{
                this.avgDt /= this.dtSampleCount;
                float targetDt = 0.02f;
                Player.dt = targetDt * targetDt / this.avgDt;
				this.dtFixed = true;
			}
		}
		float frameDt = Time.deltaTime;
		if (frameDt > 0.03f)
		{
			frameDt = 0.03f;
		}
		// Fever mode slows the game clock to ferverSlowRate unless the player is attacking a
		// monster, which keeps it at full speed.
		if (this.isFever)
		{
			if (this.isAttackMontser)
			{
				this.clockScale = 1f;
			}
			else
			{
				this.clockScale = this.ferverSlowRate;
			}
		}
		else
		{
			this.clockScale = 1f;
		}
		Player.dt = frameDt * this.clockScale;
		// The dt used for the rest of the frame is a fixed 1/60 s scaled by clockScale. At the
		// fever rate 0.3, each frame advances 0.005 s of game time whatever the real frame time
		// is.
		Player.dt = 0.016666668f * this.clockScale;
		// Everything below stops while dead, paused or crash-dead, but dt is still refreshed
		// above.
		if (!this.alive || this.isPause || this.crashDie)
		{
			return;
		}
		this.inGameTime += Player.dt;
		// Road-dependent work runs only while the camera follows, no xiang transfer tween is
		// running and no intro pause is active.
		if (!this.isSwitchingToXiang && this.cameraManager.followCamera.shouldFollowCamera && !this.introPause)
		{
			this.roadFollower.ReMovePostPathInPlayer();
			if (this.isReadySuperJump)
			{
				// The stored overshoot from the previous trigger is subtracted so proportions stay
				// comparable to the target.
				float currentProportion = this.roadFollower.getCurrentProportion() - this.superjumpZPropDelta;
				bool reachedJumpPoint = false;
				// A gap above 0.8 is taken to mean the current proportion and the target lie on
				// different path segments. One segment length (1) is added on the appropriate side
				// before comparing.
				if (Mathf.Abs(currentProportion - this.superjumpZProportion) > 0.8)
				{
					if (this.superJumpPath == this.roadFollower.GetNextPathScript() && currentProportion >= this.superjumpZProportion + 1f)
					{
						reachedJumpPoint = true;
						// The overshoot past the target is kept in superjumpZPropDelta for later
						// proportion reads.
						this.superjumpZPropDelta = currentProportion - (this.superjumpZProportion + 1f);
					}
					else if (this.superJumpPath != this.roadFollower.GetNextPathScript() && this.superJumpPath != this.roadFollower.pathScript && currentProportion + 1f >= this.superjumpZProportion)
					{
						reachedJumpPoint = true;
						this.superjumpZPropDelta = currentProportion + 1f - this.superjumpZProportion;
					}
				}
				else if (currentProportion >= this.superjumpZProportion && this.roadFollower.pathScript == this.superJumpPath)
				{
					this.superjumpZPropDelta = currentProportion - this.superjumpZProportion;
					reachedJumpPoint = true;
				}
				if (reachedJumpPoint)
				{
					// Control comes back and any pending fall death is cancelled before jumping,
					// so a superjump can rescue a fall. Then the trigger is disarmed.
					this.isControl = true;
					this.fallDie = false;
					this.Superjump(this.superJumpHeight, this.superJumpHalfTime);
					this.isReadySuperJump = false;
				}
			}
			this.gameTimeElapsed += Player.dt;
		}
		// Linear height tween. Example: from 1 to 3 over 0.5 s, after 0.25 s y is 2. At progress
		// >= 1 it snaps to the end height and disarms with -1.
		if (this.localYDuration >= 0f)
		{
			this.localYDuration += Player.dt;
			float localYProgress = this.localYDuration / this.localYTotalTime;
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, this.localYStart + (this.localYEnd - this.localYStart) * localYProgress, base.transform.localPosition.z);
			if (localYProgress >= 1f)
			{
				base.transform.localPosition = new Vector3(base.transform.localPosition.x, this.localYEnd, base.transform.localPosition.z);
				this.localYDuration = -1f;
			}
		}
		// Vector3.Lerp clamps its factor to 1, so an overshooting final frame still lands on the
		// end position. On completion it restores movement and control and re-enables child 3.
		if (this.playerRisingDuration >= 0f)
		{
			this.playerRisingDuration += Player.dt;
			float risingProgress = this.playerRisingDuration / this.playerRisingTotalTime;
			base.transform.localPosition = Vector3.Lerp(this.playerRisingStart, this.playerRisingEnd, risingProgress);
			Debug.Log("flight rising t " + risingProgress);
			if (risingProgress >= 1f)
			{
				base.transform.localPosition = this.playerRisingEnd;
				this.playerRisingDuration = -1f;
				this.isStop = false;
				this.isControl = true;
				base.transform.GetChild(3).gameObject.SetActive(true);
				Debug.LogError("name " + this.roadFollower.pathScript.transform.parent.GetChild(5).GetChild(0).gameObject.name);
			}
		}
		// When the rush runs out, its invincibility is switched off and replaced by a fresh
		// 3-second blinking invincibility.
		if (this.deathRushDuration >= 0f)
		{
			this.deathRushDuration += Player.dt;
			if (this.deathRushDuration >= this.deathRushTotalTime)
			{
				this.deathRushDuration = -1f;
				this.invincibleBuff = false;
				this.InvincibleStart(3f, true);
			}
		}
		// Time since the last coin, which UpdateCoin uses to break the coin streak. The top-pitch
		// timer only counts while armed (>= 0).
		this.lastCoinEatDuration += Player.dt;
		if (this.topCoinPitchDuraiton >= 0f)
		{
			this.topCoinPitchDuraiton += Player.dt;
		}
		// Score is only recomputed outside intros, while alive, while the camera follows, and
		// outside success mode.
		if (this.introType == -1f && this.alive && this.cameraManager.followCamera.shouldFollowCamera && !this.isSuccessMode)
		{
			this.UpdateScore();
		}
		if (this.isSuperjumping)
		{
			this.superJumpMagnetTrigger.GetComponent<Collider>().enabled = false;
		}
		if (this.GetIsQTEMod())
		{
			this.basicMovement.PauseMove();
		}
		// Each clamp pins local Y at its limit only while its switch is on: HEIGHT_UP for up and
		// HEIGHT_DOWN for down.
		if (base.transform.localPosition.y >= Player.HEIGHT_UP && this.upFactorSwitch)
		{
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, Player.HEIGHT_UP, base.transform.localPosition.z);
		}
		if (base.transform.localPosition.y <= Player.HEIGHT_DOWN && this.downFactorSwitch)
		{
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, Player.HEIGHT_DOWN, base.transform.localPosition.z);
		}
		// Expiry waits while a death rush is running (deathRushDuration >= 0), because the rush
		// ends its own invincibility.
		if (this.invincibleBuff)
		{
			this.invinciblePassedTime += Player.dt;
			if (this.invinciblePassedTime >= this.invincibleTotalTime && this.deathRushDuration < 0f)
			{
				this.EndInviceble();
			}
		}
		if (this.clockScale > 0f && !this.isSuccessMode && this.cameraManager.followCamera.shouldFollowCamera && !Player.sharedPlayer().introPause)
		{
			// Distance grows by dt × road speed: at speed 20 and 1/60 s that is about 0.33 units
			// per frame. The same step is reported to the meters statistic.
			float distanceStep = Player.dt * this.roadFollower.speed;
			this.totalDist += distanceStep;
			base.GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_GAME_METERS, distanceStep);
			this.starttonow += Time.deltaTime;
			if (this.starttonow > 1f)
			{
				this.starttonow = 0f;
			}
			// Milestones come every 500 units until the 2000 mark, then every 1000: 500, 1000,
			// 1500, 2000, 3000 and so on. At most one milestone is posted per frame.
			if (this.totalDist >= (float)this.nextDistance)
			{
				Hashtable hashtable = new Hashtable();
				if (this.nextDistance >= 2000)
				{
					Player.DISTANCE_INTERVAL = 1000;
				}
				this.nextDistance += Player.DISTANCE_INTERVAL;
				NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_NEW_DISTANCE_REACHED, hashtable);
			}
		}
		// The flag set by FeverToRoad and TransmitToRoad stays true for five more updates: the
		// count starts at 0 and clears when it passes 4.
		if (this.justReturnedToRoad)
		{
			this.justReturnedFrameCount++;
			if (this.justReturnedFrameCount > 4)
			{
				this.justReturnedToRoad = false;
			}
		}
		// A fall death completes only after the player drops below y = -6 while the camera still
		// follows. Die receives no obstacle, and fallDie keeps it out of the branch that needs
		// one.
		if (this.fallDie && base.transform.localPosition.y < -6f && this.cameraManager.followCamera.shouldFollowCamera)
		{
			base.transform.GetChild(3).gameObject.SetActive(false);
			this.ingamedatamanager.ScreenShake();
			this.Die(null, false);
		}
	}

	/// <summary>
	/// Ends invincibility at once, resets the elapsed timer and tells listeners to stop blinking.
	/// </summary>
	public void EndInviceble()
	{
		this.invincibleBuff = false;
		this.invinciblePassedTime = 0f;
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_END_BLINK);
	}

	public bool isInvincible()
	{
		return this.invincibleBuff;
	}

	/// <summary>
	/// Ignored while invincible. Otherwise vertical speed is zeroed and gravity is scaled by road
	/// speed: 2.5 × normal at speed 25, 3 × at 30 and 2 × at 20. Control is kept under enlarge
	/// invincibility, and fallDie lets Update finish the death once y &lt; -6.
	/// </summary>
	public void fallDown(float fromY)
	{
		Debug.Log("fall down");
		if (this.invincibleBuff)
		{
			return;
		}
		this.fallFromY = fromY;
		this.basicMovement.SetVelocityY(0f);
		this.basicMovement.SetGravity(2.5f * this.normalGravity * (1f + (this.roadFollower.speed - 25f) / 25f));
		if (!this.enlargeInvincible)
		{
			this.isControl = false;
		}
		this.fallDie = true;
		JinxAudioService.AudioService.PlaytAudio("FallToDeath", 1f);
		this.basicMovement.PauseMove();
	}

	public void ResetInGameTime()
	{
		this.inGameTime = 0f;
	}

	/// <summary>
	/// Saves the ground level and applies any pending camera ground change. It then schedules a
	/// monster hit if one lies on the jump arc, before starting the jump with jumpUpHeight and
	/// jumpUpTime.
	/// </summary>
	public void SwimUp()
	{
		this.SavePlayerGroundLevel(this.basicMovement.GetCurrentGroundLevel());
		JinxAudioService.AudioService.PlaytAudio("Jump", 1f);
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWIMUP);
		if (this.shouldChangeCameraGround)
		{
			this.shouldChangeCameraGround = false;
			this.cameraManager.StartTweenCameraGroundLevel(this.nextGroundLevel, 0.2f);
		}
		float jumpCrashDistance = (float)this.swichRoadCrashCheck.CrashJumpCheck(this.jumpUpHeight, this.jumpUpTime, 5);
		// The crash distance becomes a time, moved 0.1 s earlier and floored at 0. Example: 6
		// units at speed 20 is 0.3 s, scheduled at 0.2 s. Non-positive results schedule nothing.
		float timeToMonster = jumpCrashDistance / this.roadFollower.speed;
		if (timeToMonster > 0f)
		{
			if (timeToMonster > 0.1f)
			{
				timeToMonster -= 0.1f;
			}
			else
			{
				timeToMonster = 0f;
			}
			this.swichRoadCrashCheck.CrashJumpMonster(timeToMonster);
		}
		this.basicMovement.Jump(this.jumpUpHeight, this.jumpUpTime);
		Player.sharedPlayer().particleActiveManager.CreateFeedBackOfJumpParticle(1f);
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetLastOperate(2);
	}

	/// <summary>
	/// Stores the superjump parameters and arms the trigger. Update fires Superjump when the road
	/// follower reaches mySuperjumpZProportion on mySuperjumpPath.
	/// </summary>
	public void ReadyToSuperJump(float mySuperJumpHeight, float mySuperJumpTime, Vector3 myPointPosition, float mySuperjumpZProportion, Path mySuperjumpPath)
	{
		this.superJumpHeight = mySuperJumpHeight;
		this.superJumpHalfTime = mySuperJumpTime;
		this.superJumpPosition = myPointPosition;
		this.superjumpZProportion = mySuperjumpZProportion;
		this.superJumpPath = mySuperjumpPath;
		this.isReadySuperJump = true;
	}

	/// <summary>
	/// Ends any dive before jumping, so the jump starts from normal movement. The current camera
	/// height ratios are backed up, then both are forced to 0.8. Existing ratio tweens are killed
	/// only when the height-ratio tweener exists, and both go under that one check. isSuperjumping
	/// makes Update disable the magnet trigger collider.
	/// </summary>
	public void Superjump(float mySuperJumpHeight, float mySuperJumpTime)
	{
		if (this.swimDownDuration >= 0f)
		{
			this.basicMovement.EndDown();
		}
		this.basicMovement.Jump(mySuperJumpHeight, mySuperJumpTime);
		this.jumpCameraTargetHeightRatioBackup = this.cameraManager.followCamera.jumpCameraTargetHeightRatio;
		this.jumpCameraHeightRatioBackup = this.cameraManager.followCamera.jumpCameraHeightRatio;
		if (this.jumpCameraHeightRatioTweener != null)
		{
			this.jumpCameraHeightRatioTweener.Kill();
			this.jumpCameraTargetHeightRatioTweener.Kill();
		}
		this.cameraManager.followCamera.jumpCameraTargetHeightRatio = 0.8f;
		this.cameraManager.followCamera.jumpCameraHeightRatio = 0.8f;
		if (this.shouldChangeCameraGround)
		{
			this.shouldChangeCameraGround = false;
			this.cameraManager.StartTweenCameraGroundLevel(this.nextGroundLevel, 0.2f);
		}
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWIMUP);
		this.isSuperjumping = true;
	}

	/// <summary>
	/// Refused during an autopilot jump or while canSwimDown is false. Otherwise it marks the dive
	/// with swimDownDuration = 0 and hands the dive length to BasicMovement.
	/// </summary>
	public void SwimDown(float endDownTime = 0.6f)
	{
		if (this.isJumpingByAutoPilot)
		{
			return;
		}
		if (!this.canSwimDown)
		{
			Debug.Log("can't swim down when swim down");
			return;
		}
		this.swimDownDuration = 0f;
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWIMDOWN_START);
		this.basicMovement.Down(endDownTime);
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetLastOperate(3);
	}

	/// <summary>
	/// Clears the dive marker and stops any running local-Y tween by setting both to -1.
	/// </summary>
	private void EndSwimDown()
	{
		Debug.LogError(1);
		this.swimDownDuration = -1f;
		this.localYDuration = -1f;
	}

	private bool isOnTop()
	{
		return false;
	}

	/// <summary>
	/// Restarts invincibility with a new total instead of extending the remaining time. Update ends
	/// it once invinciblePassedTime reaches totalTime.
	/// </summary>
	public void InvincibleStart(float totalTime, bool shouldBlink = true)
	{
		this.invinciblePassedTime = 0f;
		this.invincibleBuff = true;
		this.invincibleTotalTime = totalTime;
		if (shouldBlink)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_START_BLINK);
		}
	}

	public void RelivePointRestart(GameObject trasformPostion, GameObject reliveGameObj)
	{
		Debug.LogError(reliveGameObj.name);
	}

	/// <summary>
	/// Re-posts the current multiplier to the UI and plays a pooled pickup particle under the
	/// player's fifth child (index 4). The particle goes back to the pool after 0.5 s.
	/// </summary>
	public void StartScoreMultiplierBonus()
	{
		this.UpdatacurrentScoreMultiplier(this.currentScoreMultiplier);
		GameObject objectFromPool = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/chidaoju", null, null);
		objectFromPool.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		objectFromPool.transform.localScale = Vector3.one;
		objectFromPool.transform.localPosition = Vector3.zero;
		objectFromPool.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(objectFromPool, 0.5f);
	}

	/// <summary>
	/// Starts the rush timer that Update advances and gives invincibility for the same length. The
	/// rush end then swaps in a 3-second invincibility.
	/// </summary>
	public void DeathRush()
	{
		this.deathRushDuration = 0f;
		this.InvincibleStart(this.deathRushTotalTime, true);
	}

	public void FlashStart()
	{
		this.flashBuff = true;
		this.flashPassedTime = 0f;
	}

	public void WhaleStart()
	{
		this.whaleBuff = true;
		this.startFly = false;
		Debug.Log("Get whale123!");
	}

	public void SkipStart()
	{
		this.isControl = false;
		this.skipReady = true;
	}

	public void MagnetStart()
	{
	}

	/// <summary>
	/// Runs 0.8 s after a shield absorbs a hit. It unpauses, restores control, clears fallDie and
	/// posts rebirth. If a xiang path is pending and the current path is missing or lane-frozen, it
	/// transfers there with rebirthSwitchingToXiang set.
	/// </summary>
	private IEnumerator ResumeAfterShieldCrash()
	{
		yield return new WaitForSeconds(0.8f);
		base.transform.GetChild(3).gameObject.SetActive(true);
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_KILL_ALL_TOOLS);
		this.isPause = false;
		Debug.Log("resume after shield crash");
		this.fallDie = false;
		this.isControl = true;
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_REBIRTH);
		if (this.xiangPath != null && (this.roadFollower.pathScript == null || this.roadFollower.pathScript.freezeLeftRight))
		{
			this.rebirthSwitchingToXiang = true;
			Debug.Log("transfer to xiang from rebirth");
			this.TransferToXiang();
		}
		yield break;
	}

	public void Die(GameObject obstacle, bool _rebirthChangeLane)
	{
		// Obstacle must be non-null on this path. Update calls Die(null) only with fallDie set,
		// which skips this branch. With enlarge invincibility the obstacle's top-level root has
		// its RoadFollower disabled and is knocked away, and the player does not die.
		if (this.enlargeInvincible && !this.fallDie)
		{
			if (this.isJumpingByAutoPilot)
			{
				Debug.Log("don't fly away because of isJumpingByAutoPilot");
			}
			else
			{
				Transform obstacleRoot = obstacle.transform;
				while (obstacleRoot.parent != null)
				{
					obstacleRoot = obstacleRoot.parent;
				}
				if (obstacleRoot.GetComponentInChildren<RoadFollower>() != null)
				{
					obstacleRoot.GetComponentInChildren<RoadFollower>().enabled = false;
				}
				base.GetComponent<ObstacleFlyaway>().Flyaway(obstacleRoot.gameObject);
			}
		}
		else if (this.inShield)
		{
			// The shield absorbs the hit. Movement pauses until ResumeAfterShieldCrash undoes it.
			this.inShield = false;
			this.shield.OnShieldCrashed();
			this.isPause = true;
			base.StartCoroutine(this.ResumeAfterShieldCrash());
		}
		else
		{
			// A real death: tools stop, movement freezes, control and camera follow are turned
			// off, and death notifications go out. A crash plays the death animation on child 3. A
			// fall records end-game way 2 and zeroes gravity.
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_TOOL_TIMER_KILL);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_KILL_ALL_TOOLS);
			this.hasSwitchedToXiang = false;
			this.inDieAnimation = true;
			this.rebirthChangeLane = _rebirthChangeLane;
			this.crashDie = true;
			this.basicMovement.PauseMove();
			this.isControl = false;
			this.cameraManager.followCamera.shouldFollowCamera = false;
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_EXPRESSION_DIE);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_DIE);
			if (!this.fallDie)
			{
				base.transform.GetChild(3).GetComponent<Animation>().Play();
			}
			else
			{
				Debug.Log("fall die " + base.transform.position);
				JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetEndGameWay(2);
				this.basicMovement.SetGravity(0f);
			}
			// A relative yoyo with infinite loops shakes the player's parent 0.05 units on x until
			// something kills the tween, which GetMomoTweener exposes.
			this.momoTweener = HOTween.To(base.transform.parent, 1f, new TweenParms().Prop("position", new Vector3(0.05f, 0f, 0f), true).Loops(-1, LoopType.Yoyo));
			JinxAudioService.AudioService.StopAudio("Step");
			base.StartCoroutine(this.finishDieAnimation());
		}
	}

	/// <summary>
	/// The zero-second wait yields one frame. The camera rig then lifts 0.3 units along the
	/// player's up axis, starts its endless bob when that tween completes, and the result page is
	/// scheduled after 1 s.
	/// </summary>
	private IEnumerator finishDieAnimation()
	{
		yield return new WaitForSeconds(0f);
		HOTween.To(Camera.main.transform.parent, 1f, new TweenParms().Prop("position", Player.sharedPlayer().transform.parent.up.normalized * 0.3f, true).OnComplete(new TweenDelegate.TweenCallback(this.LoopCameraUpDown)));
		yield return new WaitForSeconds(1f);
		base.StartCoroutine(this.GotoRebirthPage());
		yield break;
	}

	private IEnumerator GotoRebirthPage()
	{
		yield return new WaitForSeconds(JinXPlayingUiController.dietoresultpagetime);
		NotificationCenter.DefaultCenter.PostNotification(this, JinXNotificationConstant.JINX_RESULT_PAGE_SHOW);
		yield break;
	}

	private void LoopCameraUpDown()
	{
		// The relative move of -0.3 × 2 = -0.6 from the raised position makes the yoyo swing
		// between 0.3 above and 0.3 below the original height, every 2 s each way.
		this.cameraUpDownTween = HOTween.To(Camera.main.transform.parent, 2f, new TweenParms().Prop("position", Player.sharedPlayer().transform.parent.up.normalized * -0.3f * 2f, true).Loops(-1, LoopType.Yoyo));
	}

	/// <summary>
	/// Resets the per-run counters for coins from flight, double-coin and enlarge.
	/// </summary>
	public void SetGetCoinInGame()
	{
		this.coinGetInFligth = 0;
		this.doubleCoinGetCoins = 0;
		this.enlargeGetCoins = 0;
	}

	public void ActualDie()
	{
	}

	/// <summary>
	/// Score is distance × multiplier + task-skill score + dodge score + 50 per coin. Example: 1000
	/// × 1.5 + 200 + 100 + 40 × 50 = 3800. Only the change since the last frame goes to the score
	/// statistic.
	/// </summary>
	public void UpdateScore()
	{
		Player.lastFrameScore = this.score;
		this.score = this.totalDist * this.currentScoreMultiplier + this.scoreFromTaskSkills + this.scoreFromNarrowlyDodge + (float)(this.coin * 50);
		base.GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_SCORE, this.score - Player.lastFrameScore);
	}

	/// <summary>
	/// Each multiplier change made through here is posted so the UI can redraw it.
	/// </summary>
	private void UpdatacurrentScoreMultiplier(float ScoreMultiplier)
	{
		this.currentScoreMultiplier = ScoreMultiplier;
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_SCORE_MULTIPLIER_CONTROLLER);
	}

	/// <summary>
	/// addType true adds a flat amount to the score. false adds to scoreUpPercent instead.
	/// </summary>
	public void UpdataScoreFromTaskSkill(float bonus, bool addType)
	{
		if (addType)
		{
			this.scoreFromTaskSkills += bonus;
		}
		else
		{
			this.scoreUpPercent += bonus;
		}
	}

	public void UpdataScoreFromNarrowlyDodge(float dodgeScore)
	{
		this.scoreFromNarrowlyDodge += dodgeScore;
	}

	/// <summary>
	/// The fraction is dropped by the int cast, so 2.7 adds 2 coins.
	/// </summary>
	public void UpdataCoinFromTaskSkill(float coins)
	{
		this.coin += (int)coins;
		Debug.LogError("qxget" + coins + "        " + this.coin);
	}

	public void UpdataExtraExp(int number)
	{
		this.extraExpInSkills += number;
		Debug.LogError("qxtestExp  " + number);
	}

	public void ResetExtraExp()
	{
		this.extraExpInSkills = 0;
	}

	public void UpdataCurrentScoreMultiplier(float bonus, bool addType, bool isJieLi)
	{
		// Relay bonuses are banked in SkillScoreMultiplier and applied only when OnJieLiOver runs.
		// The percentage form uses the multiplier at call time.
		if (isJieLi)
		{
			if (addType)
			{
				this.SkillScoreMultiplier += bonus;
			}
			else
			{
				this.SkillScoreMultiplier += bonus * this.currentScoreMultiplier;
			}
		}
		else
		{
			// addType adds a flat amount. Otherwise bonus is a fraction of the current multiplier.
			// Example: multiplier 2.0 with bonus 0.25 becomes 2.5.
			if (addType)
			{
				this.currentScoreMultiplier += bonus;
			}
			else
			{
				this.currentScoreMultiplier += bonus * this.currentScoreMultiplier;
			}
			// Restarts the named bomb UI's first child by toggling it off and on, then writes the
			// bonus with one decimal, for example x0.5. The object must exist in the scene.
			GameObject bombController = GameObject.Find("paishoubomb_controller");
			bombController.transform.GetChild(0).gameObject.SetActive(false);
			bombController.transform.GetChild(0).gameObject.SetActive(true);
			bombController.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).gameObject.transform.GetComponent<UILabel>().text = "x" + bonus.ToString("f1");
			this.UpdatacurrentScoreMultiplier(this.currentScoreMultiplier);
		}
		Debug.LogError("jieli de renwu fenshu jiacheng" + this.currentScoreMultiplier);
	}

	/// <summary>
	/// Skipped in success mode. The coin streak counter resets after more than 2 s without a coin.
	/// It climbs to 13, then stays there by being set to 12 and incremented, which also re-arms the
	/// top timer. A gap of more than 0.15 s at the top resets it. Each coin adds coinMultiplier.
	/// </summary>
	public void UpdateCoin()
	{
		if (this.isSuccessMode)
		{
			return;
		}
		if (this.lastCoinEatDuration > 2f)
		{
			this.coinEatCount = 0;
		}
		this.lastCoinEatDuration = 0f;
		if (this.topCoinPitchDuraiton > 0.15f)
		{
			this.coinEatCount = 0;
			this.topCoinPitchDuraiton = -1f;
		}
		if (this.coinEatCount > 12)
		{
			this.coinEatCount = 12;
			this.topCoinPitchDuraiton = 0f;
		}
		this.coinEatCount++;
		this.coin += this.coinMultiplier;
		if (this.coinMultiplier == 2)
		{
			this.doubleCoinGetCoins += this.coinMultiplier;
		}
	}

	/// <summary>
	/// Returns a pooled coin effect after half a second.
	/// </summary>
	private IEnumerator returnCoin(GameObject coinEffect)
	{
		yield return new WaitForSeconds(0.5f);
		ObjectPool.DefaultObjectPool.returnObjectToPool(coinEffect);
		yield break;
	}

	/// <summary>
	/// Lanes are judged by the sign of local X, so at exactly 0 the player is on neither side.
	/// </summary>
	public bool isOnLeftLane()
	{
		return base.transform.localPosition.x < 0f;
	}

	public bool isOnRightLane()
	{
		return base.transform.localPosition.x > 0f;
	}

	public void centerCamera()
	{
	}

	public bool IsSlopingUp()
	{
		return false;
	}

	public bool IsSlopingDown()
	{
		return false;
	}

	/// <summary>
	/// Runs forever once started. Each second it drops top-keeper entries stamped more than 4 s of
	/// gameTimeElapsed ago. They are collected into a separate list first, because removing from a
	/// Dictionary while enumerating its Keys throws InvalidOperationException.
	/// </summary>
	private IEnumerator CheckTopKeeperIntegrity()
	{
		for (;;)
		{
			IList<GameObject> objsToRemove = new List<GameObject>();
			foreach (GameObject topKeeper in this.topKeeperDict.Keys)
			{
				if (this.gameTimeElapsed - this.topKeeperDict[topKeeper] > 4f)
				{
					objsToRemove.Add(topKeeper);
					Debug.LogError("found illegal top keeper " + topKeeper.name + " " + topKeeper.transform.position);
				}
			}
			foreach (GameObject objToRemove in objsToRemove)
			{
				this.topKeeperDict.Remove(objToRemove);
			}
			yield return new WaitForSeconds(1f);
		}
	}

	public void fallOnTop(float topY, GameObject topKeeperObjectRoot, GameObject topKeeper)
	{
	}

	public void exitTop(GameObject topKeeperObjectRoot, GameObject topKeeper)
	{
	}

	public void GoInToSpecialRoad(SpecialRoadPath nowSpecialPath)
	{
		this.basicMovement.EnterSpecialRoadTrigger(nowSpecialPath);
	}

	public void ExitSpecialRoad(SpecialRoadPath nowSpecialPath)
	{
		this.basicMovement.ExitSpecialRoadTrigger(nowSpecialPath);
	}

	public void SlopeDownHasComplete()
	{
		this.basicMovement.SlopeDownHasComplete();
	}

	public void slopeUp(float topY, bool _shouldFallUponLeftRightTurn = true)
	{
	}

	public void leaveSlopeBox()
	{
	}

	public void slopeDown(float topY, bool _shouldFallUponLeftRightTurn = true)
	{
	}

	/// <summary>
	/// A repeated same-direction input (the userInput field equal to lastUserInput) is refused
	/// while the player or camera is bouncing off a side. Any turn is refused while lanes are
	/// frozen or an auto-turn is flagged.
	/// </summary>
	public bool canTurnLeftRight()
	{
		if ((this.userInput == 0 && this.lastUserInput == 0) || (this.userInput == 1 && this.lastUserInput == 1))
		{
			if (this.isCameraBouncingFromSide || this.isBouncingFromSide)
			{
				return false;
			}
		}
		return !this.freezeLeftRight && !this.isAutoTurning;
	}

	public void PlayerSkillEffect()
	{
		Debug.LogError("diaolelejici");
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.SKILL_FIRE_EFFECT);
	}

	public void PlayerSkillExpUp(SkillFiredType myskillFired, float count)
	{
	}

	public void TrigerSkillsFeedBack(List<FireDSkillsData> firedSkillsList)
	{
	}

	public void putOnLeft()
	{
	}

	public void putOnRight()
	{
	}

	/// <summary>
	/// Lifts the lane freeze just long enough for the turn to pass canTurnLeftRight, then restores
	/// it. isAutoTurning is set afterwards, so later manual turns are refused while it stays set.
	/// </summary>
	public void autoTurnLeft()
	{
		bool wasFrozen = this.freezeLeftRight;
		this.freezeLeftRight = false;
		this.turnLeft(false);
		this.isAutoTurning = true;
		this.freezeLeftRight = wasFrozen;
	}

	public void autoTurnRight()
	{
		bool wasFrozen = this.freezeLeftRight;
		this.freezeLeftRight = false;
		this.turnRight(false);
		this.isAutoTurning = true;
		this.freezeLeftRight = wasFrozen;
	}

	public void autoTurnMiddle()
	{
		bool wasFrozen = this.freezeLeftRight;
		this.freezeLeftRight = false;
		this.turnMiddle();
		this.isAutoTurning = true;
		this.freezeLeftRight = wasFrozen;
	}

	/// <summary>
	/// Uses the default leftRightTime. When standing exactly on the ground level it adds a 1-unit
	/// hop over the same time. The flag picks the ready-attack or the plain switch notification.
	/// </summary>
	public void turnLeft(bool isJumpAttack = false)
	{
		if (!this.canTurnLeftRight())
		{
			Debug.Log("can't turn");
			return;
		}
		this.basicMovement.TurnLeft(this.leftRightTime);
		if (this.basicMovement.GetCurrentGroundLevel() == base.transform.localPosition.y)
		{
			this.basicMovement.Jump(1f, this.leftRightTime);
		}
		if (isJumpAttack)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_READY_ATTACK_LEFT);
		}
		else
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_LEFT);
		}
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetLastOperate(0);
		JinxAudioService.AudioService.PlaytAudio("ChangeRoad", 1f);
		this.leftRightStatus = LeftRightStatus.LEFT;
		this.shouldNotBounce = false;
	}

	/// <summary>
	/// Timed variant used for jump attacks: the hop height is 0.5 + (time + 1). A 0.2 s turn gives
	/// a 1.7 hop.
	/// </summary>
	public void turnLeft(float time, bool isJumpAttack = false)
	{
		if (!this.canTurnLeftRight())
		{
			Debug.Log("can't turn");
			return;
		}
		this.basicMovement.TurnLeft(time);
		if (this.basicMovement.GetCurrentGroundLevel() == base.transform.localPosition.y)
		{
			this.basicMovement.Jump(0.5f + (time + 1f), time);
		}
		if (isJumpAttack)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_READY_ATTACK_LEFT);
		}
		else
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_LEFT);
		}
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetLastOperate(0);
		JinxAudioService.AudioService.PlaytAudio("ChangeRoad", 1f);
		this.leftRightStatus = LeftRightStatus.LEFT;
		this.shouldNotBounce = false;
	}

	/// <summary>
	/// Mirror of the left turn, recorded as operation 1.
	/// </summary>
	public void turnRight(bool isJumpAttack = false)
	{
		if (!this.canTurnLeftRight())
		{
			return;
		}
		this.basicMovement.TurnRigth(this.leftRightTime);
		if (this.basicMovement.GetCurrentGroundLevel() == base.transform.localPosition.y)
		{
			this.basicMovement.Jump(1f, this.leftRightTime);
		}
		if (isJumpAttack)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_READY_ATTACK_RIGHT);
		}
		else
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_RIGHT);
		}
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetLastOperate(1);
		JinxAudioService.AudioService.PlaytAudio("ChangeRoad", 1f);
		this.leftRightStatus = LeftRightStatus.RIGHT;
		this.shouldNotBounce = false;
	}

	public void turnRight(float time, bool isJumpAttack = false)
	{
		if (!this.canTurnLeftRight())
		{
			return;
		}
		this.basicMovement.TurnRigth(time);
		if (this.basicMovement.GetCurrentGroundLevel() == base.transform.localPosition.y)
		{
			this.basicMovement.Jump(0.5f + (time + 1f), time);
		}
		if (isJumpAttack)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_READY_ATTACK_RIGHT);
		}
		else
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_SWITCH_RIGHT);
		}
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetLastOperate(1);
		JinxAudioService.AudioService.PlaytAudio("ChangeRoad", 1f);
		this.leftRightStatus = LeftRightStatus.RIGHT;
		this.shouldNotBounce = false;
	}

	/// <summary>
	/// Steps one lane back toward the centre based on the sign of currentLeftRightIndex. The status
	/// is set to MIDDLE in every case, with no notification or sound.
	/// </summary>
	public void turnMiddle()
	{
		if (!this.canTurnLeftRight())
		{
			return;
		}
		if (this.basicMovement.currentLeftRightIndex > 0)
		{
			this.basicMovement.TurnLeft(this.leftRightTime);
		}
		else if (this.basicMovement.currentLeftRightIndex < 0)
		{
			this.basicMovement.TurnRigth(this.leftRightTime);
		}
		this.leftRightStatus = LeftRightStatus.MIDDLE;
	}

	public void setToMiddle()
	{
		this.basicMovement.SetToMiddle();
	}

	/// <summary>
	/// The wall position is converted into the player parent's local space before BasicMovement
	/// pushes the player back.
	/// </summary>
	public void moveBackLeftRight(GameObject sideWall)
	{
		Vector3 reflectVector = Player.sharedPlayer().transform.parent.InverseTransformPoint(sideWall.transform.position);
		this.basicMovement.moveBackLeftRight(reflectVector, sideWall);
	}

	public static Player sharedPlayer()
	{
		return Player._sharedPlayer;
	}

	private void MotificationDelete()
	{
		this.deleteRoadCenter.PostNotification(this, "DeleteRoad", null);
	}

	private void RebirthFromDeath()
	{
	}

	/// <summary>
	/// Unpauses. If the death animation has started it also calls RebirthFromDeath.
	/// </summary>
	public void ReturnGame()
	{
		this.isPause = false;
		if (this.inDieAnimation)
		{
			this.RebirthFromDeath();
		}
	}

	public void PauseGame()
	{
		this.isPause = true;
	}

	public void TransmitToSea()
	{
	}

	/// <summary>
	/// Swaps to the fever road: under-sea effects are hidden, the player is centred at local y = 0
	/// and z = 0, and the fever follower is made active with ferverModeSpeed. The rig moves to
	/// (4000, 4000, 0). The first Path under the fever start object is posted as the next road and
	/// set on the follower. Gravity and vertical speed are zeroed.
	/// </summary>
	public void TransmitToFever()
	{
		this.transform.parent.FindChild("fish-far").GetChild(1).gameObject.SetActive(false);
		this.HideUnderSeaEffect();
		this.setToMiddle();
		base.transform.localPosition = new Vector3(base.transform.localPosition.x, 0f, 0f);
		this.underRoadFollower.gameObject.SetActive(false);
		this.feverRoadFollower.gameObject.SetActive(true);
		this.feverRoadFollower.Reset(true);
		this.roadFollower = this.feverRoadFollower;
		this.basicMovement.roadFollower = this.feverRoadFollower;
		this.basicMovement.roadFollower.speed = this.ferverModeSpeed;
		base.transform.parent.position = new Vector3(4000f, 4000f, 0f);
		Hashtable hashtable = new Hashtable();
		hashtable[ObstacleManager.NEXT_ROAD_KEY] = this.feverRoadStart.gameObject.transform.GetChild(0).GetComponent<Path>();
		NotificationCenter.DefaultCenter.PostNotification(new Notification(this, NotificationConstant.INGAME_ON_SWITCH_TO_NEXT_ROAD, hashtable));
		this.roadFollower.setPath((Path)hashtable[ObstacleManager.NEXT_ROAD_KEY]);
		this.cameraManager.followCamera.AdjustCamera();
		this.basicMovement.SetGravity(0f);
		this.basicMovement.SetVelocityY(0f);
	}

	/// <summary>
	/// Returns from fever to the under-sea road. It restores effects and control, has the road,
	/// obstacle and coin systems reset, and points both this class and BasicMovement back at the
	/// under-sea follower. That follower's speed is not changed here.
	/// </summary>
	public void FeverToRoad()
	{
		Debug.LogError("fever to road ...... ");
      Player.sharedPlayer().transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject.SetActive(true);
		this.ShowUnderSeaEffect();
		this.setToMiddle();
		this.isControl = true;
		this.transform.parent.FindChild("fish-far").GetChild(1).gameObject.SetActive(true);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_RESET_OBSTACLE_MANAGER);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_REMOVE_ROAD);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_REMOVE_AUTOGENERATED_COIN);
        this.feverRoadFollower.gameObject.SetActive(false);
		this.underRoadFollower.gameObject.SetActive(true);
        this.roadFollower = this.underRoadFollower;
        this.basicMovement.roadFollower = this.underRoadFollower;
		this.cameraManager.followCamera.AdjustCamera();
		this.justReturnedToRoad = true;
		this.justReturnedFrameCount = 0;
	}

	/// <summary>
	/// True while the under-sea follower is the active one.
	/// </summary>
	public bool isBelowSea()
	{
		return this.roadFollower.Equals(this.underRoadFollower);
	}

	/// <summary>
	/// Like FeverToRoad, but it centres with turnMiddle, deactivates seaRoadFollower and leaves
	/// BasicMovement's follower untouched. It adds 3 s of blinking invincibility and posts the UI
	/// back in by clearing the flight dodge pause.
	/// </summary>
	public void TransmitToRoad()
	{
      Player.sharedPlayer().transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject.SetActive(true);
		this.ShowUnderSeaEffect();
		this.turnMiddle();
		this.isControl = true;
		this.transform.parent.FindChild("fish-far").GetChild(1).gameObject.SetActive(true);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_RESET_OBSTACLE_MANAGER);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_REMOVE_ROAD);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_REMOVE_AUTOGENERATED_COIN);
        this.seaRoadFollower.gameObject.SetActive(false);
		this.underRoadFollower.gameObject.SetActive(true);
		this.roadFollower = this.underRoadFollower;
		this.cameraManager.followCamera.AdjustCamera();
		this.justReturnedToRoad = true;
		this.justReturnedFrameCount = 0;
		this.InvincibleStart(3f, true);
		this.SetISneedPuaseDodgeFligth(false);
	}

	/// <summary>
	/// Both the player and the camera ground level are moved by the same amount, so the camera
	/// keeps its offset. Example: offset 2 × path height 3 moves both by -6.
	/// </summary>
	public void AdjustHeightUp()
	{
		base.transform.localPosition -= Vector3.up.normalized * RoadConnector.ROAD_OFFSET_UP_Y * (float)this.roadFollower.pathScript.height;
		this.cameraManager.cameraGroundLevel -= RoadConnector.ROAD_OFFSET_UP_Y * (float)this.roadFollower.pathScript.height;
	}

	public void AdjustHeightDown()
	{
		base.transform.localPosition -= Vector3.up.normalized * RoadConnector.ROAD_OFFSET_DOWN_Y * (float)this.roadFollower.pathScript.height;
		this.cameraManager.cameraGroundLevel -= RoadConnector.ROAD_OFFSET_DOWN_Y * (float)this.roadFollower.pathScript.height;
	}

	private void SwitchToXiang()
	{
		this.hasSwitchedToXiang = true;
	}

	/// <summary>
	/// Proceeds only if the player already opted in (hasSwitchedToXiang) or is invincible in either
	/// way. Without the opt-in, the current path must also be lane-frozen or missing. The rig then
	/// tweens over 0.2 s to 10% along xiangPath. In non-special levels the level, road selector and
	/// patterns are switched and old roads deleted.
	/// </summary>
	public void TransferToXiang()
	{
		if (!this.hasSwitchedToXiang && !this.isInvincible() && !this.enlargeInvincible)
		{
			return;
		}
		if (!this.hasSwitchedToXiang && this.roadFollower.pathScript != null && !this.roadFollower.pathScript.freezeLeftRight)
		{
			return;
		}
		this.hasSwitchedToXiang = false;
		PositionAndRotation positionByProportion = RoadFollower.getPositionByProportion(this.xiangPath, 0.1f);
		this.isSwitchingToXiang = true;
		this.turnMiddle();
		this.freezeLeftRight = true;
		HOTween.To(base.transform.parent, 0.2f, new TweenParms().Prop("position", positionByProportion.position));
		HOTween.To(base.transform.parent, 0.2f, new TweenParms().Prop("rotation", positionByProportion.rotation).OnComplete(new TweenDelegate.TweenCallback(this.SwitchTweenComplete)));
		if (!this.levelManager.GetIsSpecialLevel())
		{
			Debug.LogError("switch to xiang");
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_RESET_OBSTACLE_MANAGER);
			this.levelManager.SwitchToLevel(this.xiangLevelName);
			this.roadFollower.GetComponent<RoadSelector>().OnSwitchToXiang();
			this.roadFollower.GetComponent<PatternManager>().OnNextRoadReady(this.xiangPath);
			this.roadFollower.deleteAllRoads();
		}
	}

	/// <summary>
	/// Runs when the rotation tween completes. It puts the follower on the xiang path at proportion
	/// 0.1 and clears xiangPath, which turns off UserInput's xiang handling.
	/// </summary>
	private void SwitchTweenComplete()
	{
		this.isSwitchingToXiang = false;
		this.roadFollower.setPath(this.xiangPath);
		this.roadFollower.setCurrentProportion(0.1f);
		this.rebirthSwitchingToXiang = false;
		this.xiangPath = null;
	}

	public float GetTotalDist()
	{
		return this.totalDist;
	}

	/// <summary>
	/// The static ClimbingWall flag makes this apply the upward velocity once per climb.
	/// </summary>
	private void ClimbWall()
	{
		if (!Player.ClimbingWall)
		{
			this.basicMovement.SetVelocityY(this.normalVelocityY);
			Player.ClimbingWall = true;
		}
	}

	public void ChangeGravityForFly()
	{
		this.basicMovement.SetGravity(-1f);
	}

	/// <summary>
	/// Above climbWallTopY (4), while climbing and still rising, vertical motion and gravity are
	/// zeroed. canClimbJump is raised so this happens once.
	/// </summary>
	private void CheckClimbWallTopY()
	{
		if (base.transform.localPosition.y > this.climbWallTopY)
		{
			if (Player.canClimbWall)
			{
				if (this.basicMovement.GetVelocityY() > 0f)
				{
					if (!Player.canClimbJump)
					{
						if (Player.ClimbingWall)
						{
							this.basicMovement.SetVelocityY(0f);
							this.basicMovement.SetGravity(0f);
							Player.canClimbJump = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// While flying is enabled, a falling player gets negative gravity and the height is capped at
	/// flyTopY (10).
	/// </summary>
	private void CheckFlyTopY()
	{
		if (this.basicMovement.GetVelocityY() < 0f && Player.canFly)
		{
			this.ChangeGravityForFly();
		}
		if (base.transform.localPosition.y > this.flyTopY && Player.canFly)
		{
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, this.flyTopY, base.transform.localPosition.z);
		}
	}

	/// <summary>
	/// LEFT rolls the player -90° around Z. Any other value rolls +90°.
	/// </summary>
	private void ChangePlayerRotate(PlayerRotate rotate)
	{
		if (rotate == PlayerRotate.LEFT)
		{
			base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -90f));
		}
		else
		{
			base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
		}
	}

	public void ResetPlayerRotate()
	{
		base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
	}

	public void ResetPlayerState()
	{
		this.basicMovement.SetGravity(this.normalGravity);
	}

	private void ResetNotFly()
	{
		Player.canFly = false;
	}

	/// <summary>
	/// Casts ROAD_WIDTH (2.9) from the collider child toward the player's left against the given
	/// layer mask. Any hit means the lane is blocked.
	/// </summary>
	private bool CheckLeftIsSafe()
	{
		this.rayCastCheck.origin = base.transform.GetChild(0).position;
		this.rayCastCheck.direction = -1f * base.transform.right.normalized;
		RaycastHit raycastHit;
		if (Physics.Raycast(this.rayCastCheck, out raycastHit, Player.ROAD_WIDTH, 1048576))
		{
			Debug.LogError(raycastHit.transform.gameObject.name);
			Debug.DrawLine(this.rayCastCheck.origin, raycastHit.point, Color.red, 1f);
			return false;
		}
		Debug.DrawLine(this.rayCastCheck.origin, this.rayCastCheck.origin + this.rayCastCheck.direction.normalized * Player.ROAD_WIDTH, Color.yellow, 1f);
		return true;
	}

	/// <summary>
	/// Mirror of the left check, aimed along the player's right axis.
	/// </summary>
	private bool CheckRightIsSafe()
	{
		this.rayCastCheck.origin = base.transform.GetChild(0).position;
		this.rayCastCheck.direction = base.transform.right.normalized;
		RaycastHit raycastHit;
		if (Physics.Raycast(this.rayCastCheck, out raycastHit, Player.ROAD_WIDTH, 1048576))
		{
			Debug.Log(raycastHit.transform.gameObject.name);
			Debug.DrawLine(this.rayCastCheck.origin, raycastHit.point, Color.red, 1f);
			return false;
		}
		Debug.DrawLine(this.rayCastCheck.origin, this.rayCastCheck.origin + this.rayCastCheck.direction.normalized * Player.ROAD_WIDTH, Color.yellow, 1f);
		return true;
	}

	public void SetPlayerBlood()
	{
		this.playerBlood--;
	}

	public void SetAttackingState(bool state)
	{
		this.isAttacking = state;
	}

	public void SetLeftRightAttackState(bool state)
	{
	}

   /// <summary>
   /// Tracks one monster at a time. The first report claims it, and reports about the same monster
   /// update the flag. A different monster only takes over when it reports an attack, and
   /// non-attack reports about it are ignored. isAttackMontser keeps the fever clock at full speed
   /// in Update.
   /// </summary>
   public void SetplayerIsAttacking(GameObject attackedMonster, bool isAttacked)
   {
      if (this.nowAttackMonster == null)
      {
         this.nowAttackMonster = attackedMonster;
         this.isAttackMontser = isAttacked;
      }
      else if (attackedMonster == this.nowAttackMonster)
      {
         Debug.LogError("false   ...........................   " + isAttacked);
         this.isAttackMontser = isAttacked;
      }
      else
      {
         if (!isAttacked)
         {
            return;
         }
         this.nowAttackMonster = attackedMonster;
         this.isAttackMontser = true;
         Debug.LogError("true   ...........................   " + isAttacked);
      }
   }

	public void SavePlayerGroundLevel(float groundLevel)
	{
		this.playerGroudLevel = groundLevel;
	}

	/// <summary>
	/// Clock scale during fever while not attacking. 0.3 turns the 1/60 s step into 0.005 s.
	/// </summary>
	public float ferverSlowRate = 0.3f;

	public int playerBlood = 300;

	public float playerGroudLevel = 1f;

	public float ferverModeSpeed = 25f;

	/// <summary>
	/// Height and duration of the normal up-swim jump in SwimUp.
	/// </summary>
	public float jumpUpHeight = 5.9f;

	public float jumpUpTime = 0.56f;

	/// <summary>
	/// Default lane-change duration, and the minimum turn time that UserInput compares crash timing
	/// against.
	/// </summary>
	public float leftRightTime = 0.18f;

	/// <summary>
	/// Queued vertical action during a turn: -1 none, 0 swim up, 1 swim down.
	/// </summary>
	public int ReadyUpOrDown = -1;

	private const float normalSpeed = 20f;

	public const float rushSpeedFactor = 3f;

	public const float flashTotalTime = 3f;

	public const float whaleTotalTime = 8f;

	public const float fixedDt = 0.022222223f;

	public bool isAttackMontser;

	private GameObject nowAttackMonster;

	private Ray rayCastCheck;

	public bool isAttacking;

	public int leftRightStateIndex;

	public BasicMovement basicMovement;

	public FeverModeManager feverModeManager;

	public CameraManager cameraManager;

	public static int waterGetInGame;

	public static int diamondGetInGame;

	public static bool isDodge;

	public static bool canClimbWall;

	public static bool canClimbJump;

	public static bool canFly;

	public static bool ClimbingWall;

	/// <summary>
	/// Backing field for sharedPlayer(). It is set in Awake and cleared in OnDestroy.
	/// </summary>
	private static Player _sharedPlayer;

	public bool isUseGradeUp;

	private float flyTopY = 10f;

	private Tweener cameraUpDownTween;

	private float climbWallTopY = 4f;

	public float swimUpHeight = 5f;

	public float cameraLeftRightRatio = 1f;

	public bool fallDie;

	public bool crashDie;

	public bool inDieAnimation;

	private bool rebirthChangeLane;

	public bool enlargeInvincible;

	private bool rebirthFromRelivePoint;

	public static bool isAlreadySwimDown;

	private float constraintPositionDifference = 2f;

	private bool isHeightMiddle = true;

	private float backMusicPitch;

	public GameObject blood0;

	public GameObject blood1;

	public GameObject blood2;

	public float _currentGroundLevel;

	private GameObject playerCollider;

	private float speed;

	public float inGameTime;

	public bool alive;

	public bool downFactorSwitch;

	public bool upFactorSwitch;

	private bool startFly;

	private float jumpTime;

	private float constraintPassedTime;

	private float constraintLerpTime;

	private float constraintLerpStartY;

	private float topFloorLevelY;

	public static float HEIGHT_MID;

	public static float WIDTH_MID;

	/// <summary>
	/// Length of the side raycasts that decide whether a lane change is allowed.
	/// </summary>
	public static float ROAD_WIDTH = 2.9f;

	/// <summary>
	/// Added to the score multiplier each time OnJieLiOver finishes.
	/// </summary>
	public static float TEAM_SCORE_MULTIPLIER_DELTA = 0.5f;

	/// <summary>
	/// Vertical clamps that Update applies while upFactorSwitch or downFactorSwitch is on.
	/// </summary>
	public static float HEIGHT_UP = 3.48f;

	public static float HEIGHT_DOWN = 0.5f;

	public static float WIDTH_LEFT = -3f;

	public static float WIDTH_RIGHT = 3f;

	public static float WIDTH = 3f;

	public static float seaHeight = 14.5f;

	private float middleLayerMargin = 0.001f;

	private float middleLayerLerpMargin = 0.3f;

	public LeftRightStatus leftRightStatus = LeftRightStatus.MIDDLE;

	public LeftRightStatus lastLeftRightStatus = LeftRightStatus.MIDDLE;

	private bool isHeightUp;

	private bool isHeightDown;

	/// <summary>
	/// Shared per-frame time step. Update rewrites it every frame, and the timers here and other
	/// classes read it.
	/// </summary>
	public static float dt = 0.02f;

	public float slopingVelocityYRatio = 1f;

	private bool shouldFallUponLeftRightTurn;

	private float slopingVelocityY;

	private int topLevelCount;

	/// <summary>
	/// Milestone spacing. It starts at 500 and becomes 1000 after the 2000 milestone.
	/// </summary>
	private static int DISTANCE_INTERVAL = 500;

	private int slopeBoxCount;

	public bool justReturnedToRoad;

	private int justReturnedFrameCount;

	public bool invincibleBuff;

	private float invinciblePassedTime;

	private float deathRushTotalTime;

	/// <summary>
	/// Overwritten by each InvincibleStart call.
	/// </summary>
	public float invincibleTotalTime = 3000f;

	/// <summary>
	/// -1 means no death rush is running.
	/// </summary>
	public float deathRushDuration = -1f;

	public float duration = 0.25f;

	private InvincibleFlash flashScript;

	public bool flashBuff;

	public float flashPassedTime;

	private GameObject whale;

	public bool whaleBuff;

	public float whalePassedTime;

	private float whaleRushTime = 1f;

	public bool skipReady;

	private bool useFixedDt;

	public bool magnetBuff;

	public bool isFlight;

	public bool isFever;

	public bool isStop;

	private bool dtFixed;

	/// <summary>
	/// Coins × 1000. See the coin property.
	/// </summary>
	private float _coin;

	public bool coinCreateSwitch = true;

	public float crystalEngergy = 100000f;

	public int coinGetInFligth;

	public int doubleCoinGetCoins;

	public int enlargeGetCoins;

	public int coinMultiplier = 1;

	private float _score;

	private float _currentScoreMultiplier;

	public float scoreUpPercent = 1f;

	public float scoreFromTaskSkills;

	public float scoreFromNarrowlyDodge;

	public float SkillScoreMultiplier;

	public float magnetScore;

	public float disMagnetScore;

	public float differenceScore;

	public static float lastFrameScore;

	public static int lastMileageScore;

	public static int lastHistoryScore;

	public bool isNewRecordShow;

	public int currentGameMode;

	public bool isPause;

	public int extraExpInSkills;

	private bool _isStarted;

	private NotificationCenter pauseCenter;

	private NotificationCenter deleteRoadCenter;

	public GameObject summary;

	private GameObject flashGameObject;

	private RoadFollower underRoadFollower;

	private RoadFollower seaRoadFollower;

	private RoadFollower feverRoadFollower;

	public RoadFollower roadFollower;

	public float targetCameraHeigthOffset;

	private bool freezeLeftRight;

	private bool _isControl = true;

	public float cameraLeftRightDelay = 0.2f;

	public bool onLeftTwoLanePath;

	private bool isSwipe;

	private float fingerStartTime;

	private Vector2 fingerStartPos;

	private float fingerDownX;

	private float playerXBackup;

	private float xFingerOffest;

	private float avgDt;

	private float dtBeginSampleCount;

	private float dtSampleCount;

	private GameObject showzhezhaoBaba;

	private GameObject shouzhezhaobaba2;

	private float screenScale;

	private bool userInputDetected;

	public float swimDownCameraTargetY;

	public float swimDownCameraHeight;

	public float swimDownCameraTargetYOffset;

	public float swimDownCameraHeightOffset;

	public float swimDownTotalTime = 2f;

	/// <summary>
	/// -1 means no dive. SwimDown sets it to 0.
	/// </summary>
	public float swimDownDuration = -1f;

	public float swimDownTransitionTime = 0.2f;

	public float swimDownHeight = -1f;

	public float maxSwipeTime = 0.3f;

	public float minSwipeDist = 10f;

	private int touchedFingerInput = -1;

	/// <summary>
	/// Frames skipped before dt sampling, and the number of frames then averaged.
	/// </summary>
	private float dtBeginSample = 200f;

	private float dtTotalSample = 200f;

	private GameObject seaRoadStart;

	private GameObject feverRoadStart;

	private Vector3 playerRisingStart;

	private Vector3 playerRisingEnd;

	/// <summary>
	/// -1 means the rising movement is idle.
	/// </summary>
	private float playerRisingDuration = -1f;

	private float playerRisingTotalTime;

	private bool canSwimDown = true;

	private float illegalFlyDuration = -1f;

	private bool inited;

	private float totalDist;

	private float totaldistall;

	private GameObject jieliEffect;

	public bool isInSideBounceBox;

	private float jumpCameraTargetHeightRatioBackup;

	private float jumpCameraHeightRatioBackup;

	public bool inShield;

	public string xiangLevelName;

	/// <summary>
	/// Pending xiang road target. Non-null enables the xiang handling in UserInput, and
	/// SwitchTweenComplete clears it.
	/// </summary>
	public Path xiangPath;

	public bool isSwitchingToXiang;

	public float nextGroundLevel;

	public bool isInChangeCameraGroundTrigger;

	public bool shouldChangeCameraGround;

	public bool shouldChangeCameraGroundOnExitTop;

	private float yFreezeDuration;

	public LevelManager levelManager;

	/// <summary>
	/// Maps each top-keeper object to the gameTimeElapsed value it was stamped with, for
	/// CheckTopKeeperIntegrity.
	/// </summary>
	private IDictionary<GameObject, float> topKeeperDict = new Dictionary<GameObject, float>();

	public float leftRightDuration = -1f;

	private float _leftRightXStart = -1f;

	private bool justSlopeUp;

	private bool slopeUpBeforeEnterTopkeeper;

	private float localYStart;

	private float localYEnd;

	/// <summary>
	/// -1 means the local-Y tween is idle.
	/// </summary>
	private float localYDuration = -1f;

	private float localYTotalTime;

	private float fallFromY;

	public float clockScale = 1f;

	private Sequence jieliSeq;

	public bool hasSwitchedToXiang;

	public bool rebirthSwitchingToXiang;

	public bool introPause;

	/// <summary>
	/// -1 means no intro prompt. Otherwise it holds the input code the prompt expects.
	/// </summary>
	private float introType = -1f;

	private float lastIntroType = -1f;

	private float lastCoinEatDuration;

	private bool isSuperjumping;

	private Shield shield;

	public GameObject superJumpEffect;

	/// <summary>
	/// Last non-(-1) input code, which canTurnLeftRight compares against the userInput field.
	/// </summary>
	private int lastUserInput = -1;

	private int userInput = -1;

	private int coinEatCount = -1;

	/// <summary>
	/// -1 means disarmed. Armed to 0 when the coin streak reaches its cap.
	/// </summary>
	private float topCoinPitchDuraiton = -1f;

	public bool isJumpingByAutoPilot;

	private bool justExitTop;

	private Tweener momoTweener;

	public bool isAutoTurning;

	public GameObject lastTopKeeperObject;

	public RoadChanger roadChanger;

	public SwichRoadCrashCheck swichRoadCrashCheck;

	public InGameDataManager ingamedatamanager;
    
	public ParticleActiveManager particleActiveManager;

	public int autoTurnerGivenPos = -2;

	private bool isBouncingFromSide;

	private bool isCameraBouncingFromSide;

	public bool shouldNotBounce;

	private float gameTimeElapsed;

	public bool isReadySuperJump;

	private float superJumpHeight;

	private float superJumpHalfTime;

	private Vector3 superJumpPosition;

	private float superjumpZProportion;

	private Path superJumpPath;

	/// <summary>
	/// Proportion overshoot carried from the last superjump trigger.
	/// </summary>
	private float superjumpZPropDelta;

	/// <summary>
	/// Distance at which the next milestone notification fires.
	/// </summary>
	private int nextDistance;

	private float flighttime;

	private bool isdofly;

	private float starttonow;

	private bool isBossMod;

	private bool isQTEMod;

	private bool isNeedPuaseDodgeStatus;

	private bool isNeedPuseDodgeInFligth;

	public bool isGroundTargetlock;

	public bool isMidairTargetlock;

	public bool isReadyAttack;

	public bool isSuccessMode;

	/// <summary>
	/// Cleared for 20 seconds after boss mode ends.
	/// </summary>
	private bool isBossAttackerCanCreate = true;

	private GameObject superJumpMagnetTrigger;

	private Tweener jumpCameraTargetHeightRatioTweener;

	private Tweener jumpCameraHeightRatioTweener;
}
