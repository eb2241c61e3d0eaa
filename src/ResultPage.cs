/*
 * Drives the end-of-run panel (child 0) through notifications. On show, it records the
 * battleground end time, plays a sound, and fills in the current and best kill counts. It then
 * collects the round's time and operation statistics and sends both lists, under the same event
 * names, to the TalkingData and Flurry upload services. The restart button shows the loading
 * cover, asks GameStarter to restart (set the restart flag, then load the scene after 0.05
 * seconds) and records the restart timings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ResultPage : MonoBehaviour
{
	GameObject resultPage;

    void Start()
    {
	

		NotificationCenter.DefaultCenter.AddObserver(this,JinXNotificationConstant.JINX_RESULT_PAGE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this,JinXNotificationConstant.JINX_RESULT_PAGE_HIDE);
        NotificationCenter.DefaultCenter.AddObserver(this, JinXNotificationConstant.SHOW_NORMAL_KILL);
        NotificationCenter.DefaultCenter.AddObserver(this, JinXNotificationConstant.SHOW_BEST_KILL);

       // Posted only after this object has registered for SHOW_NORMAL_KILL, so this object is
       // among the observers when it goes out.
       NotificationCenter.DefaultCenter.PostNotification(this, JinXNotificationConstant.SHOW_NORMAL_KILL);
		
		// ShowNormalKill reaches the panel through transform.GetChild(0), not this field, so it
		// works even though this field is set after the post.
		resultPage = transform.GetChild(0).gameObject;
    }

    /// <summary>
    /// The loading cover is posted before the scene reload starts; the statistics calls follow it.
    /// </summary>
    public void ReStartGame()
    {

		NotificationCenter.DefaultCenter.PostNotification(this,JinXNotificationConstant.JINX_LOADING_COVER_SHOW);
		GameStarter.SharedGameStarter.ReStartGame();
		JinxAudioService.AudioService.PlaytAudio("ClickButton", 1f);
        JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetStartGameWay(1); // 本局统计（开始游戏方式）
       JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetEndResultPageTiming();//结算界面结束时间点
       JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetStartBattlegroundTiming();//战场开始时间点
    }

    /// <summary>
    /// Children 2 and 3 of the panel are mutually exclusive: this shows the normal one, and
    /// ShowBestKill the other.
    /// </summary>
    public void ShowNormalKill()
    {
        this.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
        this.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
    }
    public void ShowBestKill()
    {
        this.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
        this.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
    }
    void Update()
    {

    }

    void UpdateKilledNumber()
    {
        transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = Player.sharedPlayer().ingamedatamanager.getKilledMonsterCount() + "";
    }

    void UpdateMaxKilledNumber()
    {
        transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = Player.sharedPlayer().ingamedatamanager.GetMaxKilledMonsterCount() + "";
    }

	/// <summary>
	/// Counts are filled in before the panel is activated. The result-page start time and the round
	/// counter are set only after both uploads.
	/// </summary>
	void JinxResultPageShow()
	{
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetEndBattlegroundTiming();//战场结束时间点
		JinxAudioService.AudioService.PlaytAudio("UIAccount", 1f);
		UpdateKilledNumber();
        UpdateMaxKilledNumber();
		resultPage.SetActive(true);
        // 统计数据
        IList<string> currentGameStatisticsDataTime = JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().CollectTheGameStatisticsDataTime();
        IList<string> currentGameStatisticsDataOperate = JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().CollectTheGameStatisticsDataOperate();

        JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent("CURRENT_GAME_ROUND_STATISTICS_DATA_TIME", currentGameStatisticsDataTime);
        JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent("CURRENT_GAME_ROUND_STATISTICS_DATA_OPERATE", currentGameStatisticsDataOperate);


        JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent("CURRENT_GAME_ROUND_STATISTICS_DATA_TIME", currentGameStatisticsDataTime);
        JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent("CURRENT_GAME_ROUND_STATISTICS_DATA_OPERATE", currentGameStatisticsDataOperate);

        JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetStartResultPageTiming();//结算界面开始时间点
        JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetCurrentGameRound();//当局游戏统计唯一条数
	}

	void JinxResultPageHide()
	{
		resultPage.SetActive(false);
	}
}
