/*
 * Collects one play session's statistics. It tracks seconds spent on the home UI, battleground and
 * result page with pauses subtracted, pause counts per screen, start and end ways, average FPS,
 * energy and monster counts and hits. It also persists the download date and round count in
 * PreviewLabs.PlayerPrefs. Game code calls the SetStart/SetEnd timing methods and counters.
 * SetStart*Timing also records the current screen in a static mode, and OnApplicationPause uses
 * that mode to route pause stamps and counts. The two Collect* methods read the values and reset
 * them, so each call reports only what happened since the previous one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PreviewLabs;

public class GameStatisticsServiceImpl : MonoBehaviour,GameStatisticsService
{
    //游戏统计相关Key
    public const string ENTER_NEWBIE_GUIDE = "ENTER_NEWBIE_GUIDE";
    public const string COMPLETE_NEWBIE_GUIDE = "COMPLETE_NEWBIE_GUIDE";
    public const string COMPLETE_NEWBIE_GUIDE_SETP = "COMPLETE_NEWBIE_GUIDE_SETP";
    public const string CLICK_START_GAME_BUTTON = "CLICK_START_GAME_BUTTON";
    public const string SUCCESS_ENTER_BATTLEGROUND = "SUCCESS_ENTER_BATTLEGROUND";
    /// <summary>
    /// Event IDs under which the two collected lists are uploaded.
    /// </summary>
    public const string CURRENT_GAME_ROUND_STATISTICS_DATA_TIME = "CURRENT_GAME_ROUND_STATISTICS_DATA_TIME";
    public const string CURRENT_GAME_ROUND_STATISTICS_DATA_OPERATE = "CURRENT_GAME_ROUND_STATISTICS_DATA_OPERATE";
    //更新新手玩法的BOOL
    private const string UPDATE_COMPLETE_NEWBIE_GUIDE_KEY = "UPDATE_COMPLETE_NEWBIE_GUIDE_KEY";
    //下载游戏的日期
    private const string DOWNLOAD_GAME_DATE_KEY = "DOWNLOAD_GAME_DATE_KEY";
    //试玩局数
    private const string CURRENT_GAME_ROUND = "CURRENT_GAME_ROUND";
    //是否更新完新手引导
    public const string UPDATE_COMPLETE_NEWBIE_GUIDE_OVER_KEY = "UPDATE_COMPLETE_NEWBIE_GUIDE_OVER_KEY";

    /// <summary>
    /// Static and set only by SetStart*Timing. Before the first such call it holds the enum's
    /// default value.
    /// </summary>
    private static TalkingDataGameMode talkingDataGameMode;


    //UI界面时间.
    private DateTime startUITiming;

    private DateTime endUITiming;

    private DateTime startUIPauseTiming;

    private DateTime endUIPauseTiming;

    /// <summary>
    /// Seconds of pause accumulated while on the UI screen; StayInHomePageTime subtracts it from
    /// the stay time.
    /// </summary>
    private Double UIPauseTime;

    //战场时间.
    private DateTime startBattlegroundTiming;

    private DateTime endBattlegroundTiming;

    private DateTime startBattlegroundPauseTiming;

    private DateTime endBattlegroundPauseTiming;

    private Double BattlegroundPauseTime;

    //结算界面时间.
    private DateTime startResultPageTiming;

    private DateTime endResultPageTiming;

    private DateTime startResultPagePauseTiming;

    private DateTime endResultPagePauseTiming;

    private Double ResultPagePauseTime;

    //战场的统计数据.
    //所有杀死多少怪物.
    private int killMonsterAmount;

    /// <summary>
    /// Monsters created. MonsterKill reports this minus the kills as the monsters not killed.
    /// </summary>
    private int MonsterAmount;

    //在游戏过程中被怪物撞击多少次.
    private int hitByMonsterAmount;

    //左方向键前进杀死怪物.
    private int leftOperateKillMonsterAmount;

    //右方向键前进杀死怪物.
    private int rightOperateKillMonsterAmount;

    //上方向键前进杀死怪物.
    private int upOperateKillMonsterAmount;

    //下方向键前进杀死怪物.
    private int downOperateKillMonsterAmount;
	
    //能量被拾取多少次.
    private int pickEnergyAmount;

    /// <summary>
    /// Energy created. EnergyPick reports this minus the pickups as the energy not picked up.
    /// </summary>
    private int EnergyAmount;

    //游戏开始的方式.
    private int StartGameWay;

    //游戏结束的方式.
    private int EndGameWay;

    //平均帧数
    //FPS计算的缓冲时间.
    private float accum;

    /// <summary>
    /// Frames sampled in the current 10-second window. Their per-frame FPS values are summed in
    /// accum.
    /// </summary>
    private int frames;

    //FPS的实际数值.
    private float FPSAmount;

    /// <summary>
    /// Number of completed windows whose averages have been added to FPSAmount.
    /// </summary>
    private int FPSAveragingTimes;

    //储存左右上下操作.
    private int lastOperate;

    //UI界面暂停游戏次数.
    private int UIPauseCount;

    //战场暂停游戏次数.
    private int BattlegroundPauseCount;

    //结算界面暂停游戏次数.
    private int ResultPagePauseCount;

    //开启关闭FPS统计.
    private bool isStartRecordFPS;
    private static GameStatisticsService _sharedInstance;
    private static GameObject gameStatisticsServiceObject;
    /// <summary>
    /// The first call creates a DontDestroyOnLoad GameObject with this component. Awake then runs
    /// InitParameter on it.
    /// </summary>
    public static GameStatisticsService SharedGameStatisticsService()//需要返回该类型
    {

        if (_sharedInstance == null)
        {
            gameStatisticsServiceObject = new GameObject("Default GameStatisticsService");
            DontDestroyOnLoad(gameStatisticsServiceObject);

            _sharedInstance = gameStatisticsServiceObject.AddComponent<GameStatisticsServiceImpl>();
        }
        return _sharedInstance;
    }
    /// <summary>
    /// The counters start from their unset values as soon as the service is created.
    /// </summary>
    void Awake()
    {
        InitParameter();
    }
    /// <summary>
    /// 统计游戏玩家运行数据.
    /// </summary>
    void Start ()
	{
		// The flag is written only when absent, so a value already stored is never overwritten
		// with false.
		if(!PreviewLabs.PlayerPrefs.HasKey(UPDATE_COMPLETE_NEWBIE_GUIDE_OVER_KEY))
		{
			PreviewLabs.PlayerPrefs.SetBool(UPDATE_COMPLETE_NEWBIE_GUIDE_OVER_KEY,false,false);
		}
	}


	void Update ()
	{
        if (isStartRecordFPS)
        {        
			// Adds the instantaneous FPS scaled by timeScale. At timeScale 1 and deltaTime 0.02
			// this adds 50; while timeScale is 0 it adds 0 but still counts the frame.
			accum += Time.timeScale/Time.deltaTime;
			frames++;     
        }

	}

    /// <summary>
    /// The pause start or end goes to the screen named by the static mode. If the mode changes
    /// between pause and resume, the end stamp lands on a different screen and that pause is not
    /// added.
    /// </summary>
    void OnApplicationPause(bool _isPause)
    {
        //暂停游戏，记录结束时间.
        if (_isPause)
        {
            if (talkingDataGameMode == TalkingDataGameMode.UIMode)
            {
                SetStartUIPauseTiming();

            }
            else if(talkingDataGameMode == TalkingDataGameMode.GameMode)
            {
                SetStartBattlegroundPauseTiming();

            }
            else if (talkingDataGameMode == TalkingDataGameMode.ResultMode)
            {
                SetStartResultPagePauseTiming();
            }
            // Counts the pause only on the pausing side, in the same mode as the timing.
            RecordPauseGameTimes();//记录该时刻暂停次数.

        }//重新开启游戏，记录开始时间.
        else
        {
            if (talkingDataGameMode == TalkingDataGameMode.UIMode)
            {
                SetEndUIPauseTiming();

            }
            else if (talkingDataGameMode == TalkingDataGameMode.GameMode)
            {
                SetEndBattlegroundPauseTiming();

            }
            else if (talkingDataGameMode == TalkingDataGameMode.ResultMode)
            {
                SetEndResultPagePauseTiming();

            }
        }

    }


    /// <summary>
    /// DateTime.MinValue marks an unset timestamp throughout; the stay and pause calculations skip
    /// any pair containing it.
    /// </summary>
    private void InitParameter()
        {
        //UI界面时间.
        startUITiming = DateTime.MinValue;

        endUITiming = DateTime.MinValue;

        startUIPauseTiming = DateTime.MinValue;

        endUIPauseTiming = DateTime.MinValue;

        UIPauseTime = 0.0;

        //战场时间.
        startBattlegroundTiming = DateTime.MinValue;

        endBattlegroundTiming = DateTime.MinValue;

        startBattlegroundPauseTiming = DateTime.MinValue;

        endBattlegroundPauseTiming = DateTime.MinValue;

        BattlegroundPauseTime = 0.0;

        //结算界面时间.
        startResultPageTiming = DateTime.MinValue;

        endResultPageTiming = DateTime.MinValue;

        startResultPagePauseTiming = DateTime.MinValue;

        endResultPagePauseTiming = DateTime.MinValue;

        ResultPagePauseTime = 0.0;

        //初始化战场的统计数据.
        killMonsterAmount = 0;

        MonsterAmount = 0;

        hitByMonsterAmount = 0;

        leftOperateKillMonsterAmount = 0;

        rightOperateKillMonsterAmount = 0;

        upOperateKillMonsterAmount = 0;

        downOperateKillMonsterAmount = 0;

        pickEnergyAmount = 0;

        EnergyAmount = 0;

        // Same value StartGameByWay restores after reporting; EndGameWay likewise returns to 0.
        StartGameWay = 3;

        EndGameWay = 0;

        //平均帧数.
        accum = 0.0f;

        frames = 0;

        FPSAmount = 0.0f;

        FPSAveragingTimes = 0;

        // -1 matches none of 0 to 3, so kills before any SetLastOperate call count only toward the
        // total.
        lastOperate = -1;

        UIPauseCount = 0;

        BattlegroundPauseCount = 0;

        ResultPagePauseCount = 0;

        isStartRecordFPS = false;

        }

    private void SetTalkingDataGameMode(TalkingDataGameMode _talkingDataGameMode)
        {
        talkingDataGameMode = _talkingDataGameMode;

        }
    /// <summary>
    /// 获取试玩天数.
    /// </summary>
    /// <returns></returns>
    public int GetDownLoadGameDays()//获得相隔天数
    {
			int downLoadGameDays = 1;
			if(!PreviewLabs.PlayerPrefs.HasKey(DOWNLOAD_GAME_DATE_KEY))
			{
				// The date is saved only once, on the first call ever, and is stored as text from
				// DateTime.ToString.
				PreviewLabs.PlayerPrefs.SetString(DOWNLOAD_GAME_DATE_KEY,System.DateTime.Today.ToString(),true);
			}
			// Both dates are midnights, so TotalDays is whole; the +1 makes the download day day
			// 1. A download yesterday gives 1 + 1 = 2.
			downLoadGameDays=Convert.ToInt32((System.DateTime.Today-Convert.ToDateTime(PreviewLabs.PlayerPrefs.GetString(DOWNLOAD_GAME_DATE_KEY))).TotalDays+1);

        return downLoadGameDays;
    }
    /// <summary>
    /// 获取试玩局数.
    /// </summary>
    /// <returns></returns>
    public int GetCurrentGameRound()//获得出始局数
    {
        if (!PreviewLabs.PlayerPrefs.HasKey(CURRENT_GAME_ROUND))
        {
            // A missing key is created as 0, so a fresh install reports round 0.
            PreviewLabs.PlayerPrefs.SetInt(CURRENT_GAME_ROUND, 0, true);
        }
        return (PreviewLabs.PlayerPrefs.GetInt(CURRENT_GAME_ROUND));
    }

    /// <summary>
    /// Reads the persisted count and writes it back incremented; 0 becomes 1.
    /// </summary>
    public void SetCurrentGameRound()
    {
        int rounds = GetCurrentGameRound();
        rounds++;
        PreviewLabs.PlayerPrefs.SetInt(CURRENT_GAME_ROUND, rounds, true);
        
    }

    /// <summary>
    /// 设置开始UI时间.
    /// </summary>
    public void SetStartUITiming()
    {
        // Sets the mode first, so any pause from now on counts toward the UI screen.
        SetTalkingDataGameMode(TalkingDataGameMode.UIMode);
        startUITiming=DateTime.Now;//开始的这个时间
    }

    /// <summary>
    /// 设置结束UI时间.
    /// </summary>
    public void SetEndUITiming()
    {
        endUITiming = DateTime.Now;
        
    }
    private void SetStartUIPauseTiming()
    {
        startUIPauseTiming = DateTime.Now;
    }
    /// <summary>
    /// The end stamp is always set here, so the check in effect requires a recorded pause start.
    /// Both stamps are cleared afterwards so a pause is added once. For example, a pause at
    /// 10:00:00 resumed at 10:00:30 adds 30.
    /// </summary>
    private void SetEndUIPauseTiming()
    {
        endUIPauseTiming = DateTime.Now;
        if (endUIPauseTiming != DateTime.MinValue&&startUIPauseTiming!=DateTime.MinValue)
        {
            UIPauseTime +=(endUIPauseTiming - startUIPauseTiming).TotalSeconds;
            startUIPauseTiming = DateTime.MinValue;
            endUIPauseTiming = DateTime.MinValue;
        }


    }
    /// <summary>
    /// Returns "0" unless both stamps are set. Otherwise it returns end minus start minus pause
    /// time, rounded by Convert.ToInt32 (to even on .5). For example, 120 s with 30.4 s paused
    /// gives 89.6, reported as "90". All three values are cleared either way.
    /// </summary>
    private string StayInHomePageTime()
    {
        int result = 0;
        if (startUITiming != DateTime.MinValue && endUITiming != DateTime.MinValue)
        {
        //开始和结束时间的差即停留时间(秒).
            result = Convert.ToInt32((endUITiming-startUITiming).TotalSeconds-UIPauseTime);
        
        }
        startUITiming = DateTime.MinValue;
        endUITiming = DateTime.MinValue;
        UIPauseTime = 0;
        return result.ToString();
    }

    /// <summary>
    /// 设置开始战场时间.
    /// </summary>
    public void SetStartBattlegroundTiming()
    {
        // Starting the battle switches pause routing to the battleground and begins FPS sampling
        // from this moment.
        SetTalkingDataGameMode(TalkingDataGameMode.GameMode);//游戏模式点击我要开始游戏之后，才进入了游戏模式
        StartCollectFPS();//开始收集FPS从这个时间算起
        startBattlegroundTiming = DateTime.Now;
    }

    /// <summary>
    /// 设置结束战场时间.
    /// </summary>
    public void SetEndBattlegroundTiming()
    {
        endBattlegroundTiming = DateTime.Now;
    }
    private void SetStartBattlegroundPauseTiming()
    {
        startBattlegroundPauseTiming = DateTime.Now;
    }
    private void SetEndBattlegroundPauseTiming()
    {
        endBattlegroundPauseTiming = DateTime.Now;
        if (endBattlegroundPauseTiming != DateTime.MinValue && startBattlegroundPauseTiming != DateTime.MinValue)
        {
            BattlegroundPauseTime +=(endBattlegroundPauseTiming - startBattlegroundPauseTiming).TotalSeconds;
            startBattlegroundPauseTiming = DateTime.MinValue;
            endBattlegroundPauseTiming = DateTime.MinValue;
        }


    }
    /// <summary>
    /// Same calculation and reset as StayInHomePageTime, applied to the battleground stamps and
    /// pause total.
    /// </summary>
    private string StayInBattlegroundTime()
    {
        int result = 0;
        if (startBattlegroundTiming != DateTime.MinValue && endBattlegroundTiming != DateTime.MinValue)
        {
        //开始和结束时间的差即停留时间(秒).
            result =Convert.ToInt32((endBattlegroundTiming-startBattlegroundTiming).TotalSeconds-BattlegroundPauseTime);
        }
        startBattlegroundTiming = DateTime.MinValue;
        endBattlegroundTiming = DateTime.MinValue;
        BattlegroundPauseTime = 0;
        return result.ToString();
    }

    /// <summary>
    /// 设置开始结算界面时间.
    /// </summary>
    public void SetStartResultPageTiming()
    {
        SetTalkingDataGameMode(TalkingDataGameMode.ResultMode);
        // Ends FPS sampling so frames on the result page are not averaged in.
        StopCollectFPS();
        startResultPageTiming = DateTime.Now;
    }

    /// <summary>
    /// 设置结束结算界面时间.
    /// </summary>
    public void SetEndResultPageTiming()
    {
        endResultPageTiming = DateTime.Now;
    }
    private void SetStartResultPagePauseTiming()
    {
        startResultPagePauseTiming = DateTime.Now;
    }
    private void SetEndResultPagePauseTiming()
    {
        endResultPagePauseTiming = DateTime.Now;
        if (endResultPagePauseTiming != DateTime.MinValue && startResultPagePauseTiming != DateTime.MinValue)
        {
            ResultPagePauseTime +=(endResultPagePauseTiming - startResultPagePauseTiming).TotalSeconds;
            startResultPagePauseTiming = DateTime.MinValue;
            endResultPagePauseTiming = DateTime.MinValue;
        }


    }
    /// <summary>
    /// Same calculation and reset as StayInHomePageTime, applied to the result page stamps and
    /// pause total.
    /// </summary>
    private string StayInResultPageTime()
    {
        int result = 0;
        if (startResultPageTiming != DateTime.MinValue && endResultPageTiming != DateTime.MinValue)
        {
        //开始和结束时间的差即停留时间(秒).
            result =Convert.ToInt32((endResultPageTiming-startResultPageTiming).TotalSeconds-ResultPagePauseTime);
        }
        startResultPageTiming = DateTime.MinValue;
        endResultPageTiming = DateTime.MinValue;
        ResultPagePauseTime = 0;
        return result.ToString();
    }
    /// <summary>
    /// A mode outside the three known screens leaves every count unchanged.
    /// </summary>
    private void RecordPauseGameTimes()
    {
        if (talkingDataGameMode == TalkingDataGameMode.UIMode)
        {
            UIPauseCount++;

        }
        else if (talkingDataGameMode == TalkingDataGameMode.GameMode)
        {
            BattlegroundPauseCount++;

        }
        else if (talkingDataGameMode == TalkingDataGameMode.ResultMode)
        {
            ResultPagePauseCount++;
        }
        else
            return;
    }
    /// <summary>
    /// Order is UI, battleground, then result page, and all three counts restart at 0 after
    /// reading.
    /// </summary>
    private IList<string> CollectPauseGameTimes()
    {
        IList<string> PauseGameTimesData = new List<string>();
        PauseGameTimesData.Add(UIPauseCount.ToString());
        PauseGameTimesData.Add(BattlegroundPauseCount.ToString());
        PauseGameTimesData.Add(ResultPagePauseCount.ToString());
        UIPauseCount = 0;
        BattlegroundPauseCount = 0;
        ResultPagePauseCount = 0;
        return PauseGameTimesData;
    }
    public void SetStartGameWay(int _StartGameWay)
    {
        StartGameWay = _StartGameWay;
    }
    /// <summary>
    /// Reports the current way and restores the default 3 for the next round.
    /// </summary>
    public string StartGameByWay()
    {
        string StartGameWayString = StartGameWay.ToString();
        StartGameWay = 3;
        return StartGameWayString;

    }
    public void SetEndGameWay(int _EndGameWay)
    {
        EndGameWay = _EndGameWay;
    }
    private string EndGameByWay()
    {
        string EndGameWayString = EndGameWay.ToString();
        EndGameWay = 0;
        return EndGameWayString;
    }
    /// <summary>
    /// 记录FPS.
    /// </summary>
    private void StartCollectFPS()
    {
        isStartRecordFPS = true;
        // Started by name so that StopCoroutine with the same string can stop it; the string
        // overload of StopCoroutine only stops coroutines started that way.
        StartCoroutine("StartCollectFPSCoroutine");

    }
    private void StopCollectFPS()
    {
        isStartRecordFPS = false;
        StopCoroutine("StartCollectFPSCoroutine");
        // The unfinished window's samples go, so the next battle starts its first window empty.
        accum = 0.0f;
        frames = 0;

    }
    /// <summary>
    /// Every 10 seconds it averages the window, for example accum 25000 over 500 frames gives 50.
    /// It adds that to FPSAmount and starts a new window. The first pass runs inside
    /// StartCoroutine, before any frames are sampled, so it normally adds nothing.
    /// </summary>
    private IEnumerator StartCollectFPSCoroutine()
    {
        while (isStartRecordFPS)
        {
            if (frames != 0)
            {
                float fps = accum / frames;
                accum = 0.0f;
                frames = 0;
                FPSAmount += fps;
                FPSAveragingTimes++;
            }
            yield return new WaitForSeconds(10.0f);//运行的10秒钟之后
        }
    }
    /// <summary>
    /// Stops sampling, so calling it mid-battle ends FPS collection. It returns the mean of the
    /// completed windows, rounded: windows of 50 and 61 average 55.5 and report "56". If no window
    /// completed it returns "0", and both totals then reset.
    /// </summary>
    private string CollectAverageFPS()
    {
        string collectFPS = "0";
        StopCollectFPS();
        if (FPSAveragingTimes != 0)
            collectFPS = Convert.ToInt32(FPSAmount / FPSAveragingTimes).ToString();
        FPSAmount = 0.0f;
        FPSAveragingTimes = 0;
        return collectFPS;
    }
    /// <summary>
    /// 拾取能量球.
    /// </summary>
    public void PickEnergy()
    {
        pickEnergyAmount++;
    }
    public void CreateEnergy()
    {
        EnergyAmount++;
    }
    /// <summary>
    /// Returns [picked, created minus picked] and resets both counts. The second value goes
    /// negative if more pickups than creations were recorded.
    /// </summary>
    private IList<string> EnergyPick()
    {
        IList<string> tempEnergyPickInfo = new List<string>();
        tempEnergyPickInfo.Add(pickEnergyAmount.ToString());
        tempEnergyPickInfo.Add((EnergyAmount-pickEnergyAmount).ToString());
        pickEnergyAmount = 0;
        EnergyAmount = 0;
        return tempEnergyPickInfo;
    }
    /// <summary>
    /// 杀死怪物.
    /// </summary>
    public void KillMonster()
    {
        killMonsterAmount++;
        // Each kill adds to the total and also to the direction counter chosen by the last stored
        // operation.
        RecordFrontKillMonsterAmount();
    }
    public void CreateMonster()
    {
        MonsterAmount++;
    }
    /// <summary>
    /// Never reset by the collect methods, so the last direction carries into the next round.
    /// </summary>
    public void SetLastOperate(int _LastOperate)//储存按钮
    {
        lastOperate = _LastOperate;
    }
    /// <summary>
    /// 0, 1, 2 and 3 map to the left, right, up and down counters; any other value attributes the
    /// kill to no direction.
    /// </summary>
    private void RecordFrontKillMonsterAmount()//左右上下杀了多少怪物
    {
        if (lastOperate == 0)
        {
            leftOperateKillMonsterAmount++;
        }
        else if (lastOperate == 1)
        {
            rightOperateKillMonsterAmount++;
        }
        else if (lastOperate == 2)
        {
            upOperateKillMonsterAmount++;
        }
        else if (lastOperate == 3)
        {
            downOperateKillMonsterAmount++;
        }
        else
            return;
    }
    /// <summary>
    /// Six values in order: killed, not killed, then left, right, up and down kills. All counters
    /// restart at 0.
    /// </summary>
    private IList<string> MonsterKill()
    {
        IList<string> tempMonsterKillInfo = new List<string>();
        tempMonsterKillInfo.Add(killMonsterAmount.ToString());
        tempMonsterKillInfo.Add((MonsterAmount-killMonsterAmount).ToString());
        tempMonsterKillInfo.Add(leftOperateKillMonsterAmount.ToString());
        tempMonsterKillInfo.Add(rightOperateKillMonsterAmount.ToString());
        tempMonsterKillInfo.Add(upOperateKillMonsterAmount.ToString());
        tempMonsterKillInfo.Add(downOperateKillMonsterAmount.ToString());
        killMonsterAmount = 0;
        leftOperateKillMonsterAmount = 0;
        rightOperateKillMonsterAmount = 0;
        upOperateKillMonsterAmount = 0;
        downOperateKillMonsterAmount = 0;
        MonsterAmount = 0;
        return tempMonsterKillInfo;
    }


    /// <summary>
    /// 玩家被怪物撞击.
    /// </summary>
    public void HitByMonster()
    {
        hitByMonsterAmount++;
    }
    private string HitByMonsterTimes()
    {
        string tempHitByMonsterInfo = hitByMonsterAmount.ToString();
        hitByMonsterAmount = 0;
        return tempHitByMonsterInfo;
    }


    /// <summary>
    /// 统计所有玩家操作行为数据.
    /// </summary>
    /// <returns></returns>
    public IList<string> CollectTheGameStatisticsDataOperate()
    {
       
        // Nine values: energy picked and not picked, the six monster values, then the hit count.
        // Every counter involved is reset.
        IList<string> tempCollectTheGameStatisticsDataInfo = new List<string>();
        IList<string> tempEnergyPickInfo = EnergyPick();
        for (int i = 0; i < tempEnergyPickInfo.Count; i++)
        {
            tempCollectTheGameStatisticsDataInfo.Add(tempEnergyPickInfo[i]);
        }
        IList<string> tempMonsterKillInfo=MonsterKill();
        for (int i = 0; i < tempMonsterKillInfo.Count; i++)
        {
            tempCollectTheGameStatisticsDataInfo.Add(tempMonsterKillInfo[i]);
        }
        tempCollectTheGameStatisticsDataInfo.Add(HitByMonsterTimes());//撞击
		return tempCollectTheGameStatisticsDataInfo;

    }

    /// <summary>
    /// 统计所有玩家时间数据.
    /// </summary>
    /// <returns></returns>
    public IList<string> CollectTheGameStatisticsDataTime()
    {
        // Nine values: home, battle and result seconds, the three pause counts, start way, end way
        // and average FPS. Calling it also stops FPS sampling.
        IList<string> tempCollectTheGameStatisticsDataInfo = new List<string>();
        tempCollectTheGameStatisticsDataInfo.Add(StayInHomePageTime());
        tempCollectTheGameStatisticsDataInfo.Add(StayInBattlegroundTime());
        tempCollectTheGameStatisticsDataInfo.Add(StayInResultPageTime());
        IList<string> tempPauseGameTimesInfo = CollectPauseGameTimes();
        for (int i = 0; i < tempPauseGameTimesInfo.Count; i++)
        {
            tempCollectTheGameStatisticsDataInfo.Add(tempPauseGameTimesInfo[i]);
        }
        tempCollectTheGameStatisticsDataInfo.Add(StartGameByWay());
        tempCollectTheGameStatisticsDataInfo.Add(EndGameByWay());
        tempCollectTheGameStatisticsDataInfo.Add(CollectAverageFPS());

        return tempCollectTheGameStatisticsDataInfo;
    }
}
