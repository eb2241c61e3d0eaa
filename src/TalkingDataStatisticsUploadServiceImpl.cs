/*
 * Holds two uploaders. JinxFlurryAgent is a static bridge that calls Java static methods on the
 * current Unity activity's class, converting C# string dictionaries to java.util.HashMap over JNI.
 * TalkingDataStatisticsUploadServiceImpl is a lazily created persistent uploader. It ends the
 * TalkingData session on pause and on quit, and starts it again with the player's account on
 * resume. Its OnEvent sends the same comma-joined payload as the Flurry uploader.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class JinxFlurryAgent
{
    /// <summary>
    /// A null dictionary becomes an empty one, so the Java LogEvent call always receives a map.
    /// </summary>
    public static void logEvent(string eventId,IDictionary<string,string> parameters,bool timed)
    {
        AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        if (parameters == null)
        {
            parameters = new Dictionary<string, string>();
        }
        AndroidJavaObject javaHashMap = CovertDicToMap(parameters);
        activity.CallStatic("LogEvent", eventId, javaHashMap, timed);
    }
    public static void endTimedEvent(string eventId, IDictionary<string, string> parameters)
    {
        AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        // Chooses between the two EndTimedEvent forms: with a converted map, or with the event ID
        // alone when parameters is null.
        if (parameters != null)
        {
            AndroidJavaObject javaHashMap = CovertDicToMap(parameters);
            activity.CallStatic("EndTimedEvent", eventId, javaHashMap);
        }
        else
        {
            activity.CallStatic("EndTimedEvent", eventId);
        }

    }


    /// <summary>
    /// Looks up HashMap.put once, then calls it through raw JNI for every pair, with key and value
    /// each wrapped as java.lang.String. Disposing the wrappers after each put releases only the C#
    /// handles; the map keeps the strings.
    /// </summary>
    public static AndroidJavaObject CovertDicToMap(IDictionary<string,string> parameters)
    {
        AndroidJavaObject javaHashMap = new AndroidJavaObject("java.util.HashMap");
        System.IntPtr putMethodID = AndroidJNIHelper.GetMethodID(javaHashMap.GetRawClass(), "put",
    "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");

        // One argument array is reused for every pair and refilled before each put.
        object[] args = new object[2];
        foreach (KeyValuePair<string, string> kvp in parameters)
        {
            using (AndroidJavaObject k = new AndroidJavaObject("java.lang.String", kvp.Key))
            {
                using (AndroidJavaObject v = new AndroidJavaObject("java.lang.String", kvp.Value))
                {
                    args[0] = k;
                    args[1] = v;
                    AndroidJNI.CallObjectMethod(javaHashMap.GetRawObject(),
                                                putMethodID, AndroidJNIHelper.CreateJNIArgArray(args));
                }
            }
        }
        return javaHashMap;
    }

}

/// <summary>
/// Talking data statistics upload service impl.
/// </summary>
public class TalkingDataStatisticsUploadServiceImpl : BaseStatisticsUploadService
{
    private static StatisticsUploadService _sharedInstance;
    static string channelId = ChannelIdBox.q0.ToString();

    private const string talkingDtaAppId = "YOUR_TALKINGDATA_APP_ID";
    //静态对象,其实现与单例类似.
    //性能销毁无返回操作所以没有需要最后一次收尾的操作.
    static GameObject statisticsUploadServiceObject;

    //Talking data account用于标示玩家身份.
    private TDGAAccount account = null;

    /// <summary>
    /// The first call creates a DontDestroyOnLoad GameObject with this component, and later calls
    /// return that instance.
    /// </summary>
    public static StatisticsUploadService SharedStatisticsUploadService()
    {
        if (_sharedInstance == null) {
			statisticsUploadServiceObject = new GameObject ("Default TalkingDataStatisticsUploadServiceImpl");
			DontDestroyOnLoad (statisticsUploadServiceObject);

            _sharedInstance = statisticsUploadServiceObject.AddComponent<TalkingDataStatisticsUploadServiceImpl>();
        }
        return _sharedInstance;
    }


    void Start ()
	{
			
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}

    void Awake()
    {

    }

    /// <summary>
    /// Pausing ends the TalkingData session. Resuming starts a new one and sets the account again
    /// through RefreshTalkingData.
    /// </summary>
    void OnApplicationPause(bool _isPause)
    {
        if (_isPause)
        {
            TalkingDataGA.OnEnd();
        }
        else
        {
            RefreshTalkingData();
        }

    }
    
    void OnApplicationQuit()
    {
    
        TalkingDataGA.OnEnd();
    }

    void RefreshTalkingData()
    {
        // The session starts with the app ID and channel. The account is then bound to the
        // player's open ID and marked anonymous.
        TalkingDataGA.OnStart(talkingDtaAppId,channelId);
        //账户名应该为ID.
        account = TDGAAccount.SetAccount(this.BaseGetUserId());
        account.SetAccountType(AccountType.ANONYMOUS);//匿名的

    }

    /// <summary>
    /// Ons the event.
    /// </summary>
    /// 架构此处对onEvent(String eventId,Object...params)做了简化，前置参数：玩家ID，渠道ID，当前时间，试玩天数，试玩局数.
    /// <param name="eventId">Event identifier.</param>
    /// <param name="parameter">Parameter.</param>
    public override void OnEvent (string eventId, IList<string> parameter)
    {
        //目前版本仅支持字符串类型.
        string parametersValue = string.Empty;
        // The prefix order matches the Flurry uploader. For example, parameter ["3"] yields
        // "user,channel,time,days,round,3,".
        parametersValue += BaseGetUserId() + ",";
        parametersValue += channelId + ",";
        parametersValue += System.DateTime.Now.ToString() + ",";
		parametersValue += BaseGetDownLoadGameDays() + ",";
		parametersValue += BaseGetCurrentGameRound() + ",";
        for (int i = 0; i < parameter.Count; i++)
        {
            parametersValue += parameter[i] + ",";
        }

        // The value type here is object, unlike the string-valued map passed to JinxFlurryAgent.
        Dictionary<string,object> parameters=new Dictionary<string, object>();
        parameters.Add(eventId+"_KEY",parametersValue);
        TalkingDataGA.OnEvent (eventId, parameters);

    }


}
