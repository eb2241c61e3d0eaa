/*
 * Lazily created persistent component that acts when the application quits. It gathers the round's
 * time list and operation list from the game statistics service. It then sends each list as an
 * event to both the TalkingData and Flurry upload services.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Data statistics listener.
/// </summary>
/// 数据统计监听器，最后要加入到扩展之中.
public class DataStatisticsListener : MonoBehaviour
{
	private static DataStatisticsListener _sharedInstance;
	private static GameObject dataStatisticsListenerObject;

	void Start ()
	{
			
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}

	/// <summary>
	/// The first call creates a GameObject marked DontDestroyOnLoad and attaches the component. The
	/// instance therefore survives scene loads, and OnApplicationQuit runs on a single listener.
	/// </summary>
	public static DataStatisticsListener SharedDataStatisticsListener ()
	{
		if (_sharedInstance == null) {
			dataStatisticsListenerObject = new GameObject ("Default DataStatisticsListener");
			DontDestroyOnLoad (dataStatisticsListenerObject);

			_sharedInstance = dataStatisticsListenerObject.AddComponent<DataStatisticsListener> ();


		}
		return _sharedInstance;
	}

	void OnApplicationQuit ()
	{
       // In GameStatisticsServiceImpl both collect methods reset their counters. So each list is
       // collected once and the same list goes to both services; collecting again for the second
       // service would send reset values.
       System.Collections.Generic.IList<string> GameRoundTimeParameters= JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().CollectTheGameStatisticsDataTime();
       System.Collections.Generic.IList<string> GameRoundOperateParameters= JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().CollectTheGameStatisticsDataOperate();
       JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent(GameStatisticsServiceImpl.CURRENT_GAME_ROUND_STATISTICS_DATA_TIME,GameRoundTimeParameters);
       JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent(GameStatisticsServiceImpl.CURRENT_GAME_ROUND_STATISTICS_DATA_OPERATE, GameRoundOperateParameters);
       JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent(GameStatisticsServiceImpl.CURRENT_GAME_ROUND_STATISTICS_DATA_TIME, GameRoundTimeParameters);
       JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent(GameStatisticsServiceImpl.CURRENT_GAME_ROUND_STATISTICS_DATA_OPERATE, GameRoundOperateParameters);

	}


}
