/*
 * Flurry uploader kept as a lazily created persistent singleton. OnEvent joins a fixed prefix
 * (user ID, channel, local time, download days, round) and the caller's values into one
 * comma-separated string. It logs that string as a single untimed parameter through
 * JinxFlurryAgent.logEvent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FlurryDataStatisticsUploadServiceImpl : BaseStatisticsUploadService
{
    /// <summary>
    /// Evaluated once, when the class is first initialized, and shared by every call.
    /// </summary>
    static string channelId = ChannelIdBox.q0.ToString();
    private static StatisticsUploadService _sharedInstance;//为什么将这个设置成为静态，只能向上转型为该函数初始化
    private static GameObject statisticsUploadServiceObject;

    void Start ()
	{
			
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}

    /// <summary>
    /// The first call creates a DontDestroyOnLoad GameObject carrying the component, and later
    /// calls return that same instance.
    /// </summary>
    public static StatisticsUploadService SharedStatisticsUploadService()
    {
        if (_sharedInstance == null)
        {
            statisticsUploadServiceObject = new GameObject("Default FlurryDataStatisticsUploadServiceImpl");
            DontDestroyOnLoad(statisticsUploadServiceObject);

            _sharedInstance = statisticsUploadServiceObject.AddComponent<FlurryDataStatisticsUploadServiceImpl>();
        }
        return _sharedInstance;
    }
    public override void OnEvent(string eventId, IList<string> parameter)
    {
        string parametersValue = string.Empty;
        parametersValue += BaseGetUserId() + ",";
        parametersValue += channelId + ",";
        parametersValue += System.DateTime.Now.ToString() + ",";
        parametersValue += BaseGetDownLoadGameDays() + ",";
        parametersValue += BaseGetCurrentGameRound() + ",";
        // Every value gets a trailing comma. For example, parameter ["5","2"] yields
        // "user,channel,time,days,round,5,2,".
        for (int i = 0; i < parameter.Count; i++)
        {
            parametersValue += parameter[i] + ",";
        }
        IDictionary<string, string> parameters = new Dictionary<string, string>();
        // The event's whole payload sits under one key, eventId plus "_KEY".
        parameters.Add(eventId+"_KEY", parametersValue);
        JinxFlurryAgent.logEvent(eventId, parameters, false);
    }


}
