/*
 * Abstract MonoBehaviour base for statistics uploaders. Each subclass implements OnEvent. The
 * Base* helpers read the player's open ID, the number of days since download and the round count
 * from services reached through JinxServiceFactory, and return them as strings for event payloads.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 统计服务.
/// </summary>
public abstract class BaseStatisticsUploadService : MonoBehaviour,StatisticsUploadService
{

    // Use this for initialization
    void Start ()
	{
			
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}

    //派生类实现实际的上传逻辑.
    public abstract void OnEvent(string eventId, System.Collections.Generic.IList<string> parameter);

    public string BaseGetUserId()
    {
        return JinxServiceFactory.SharedRegisterInterface().GetJinxUserService().GetUserOpenID();
    }

    public string BaseGetDownLoadGameDays()
    {
        return JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().GetDownLoadGameDays().ToString();
    }

    public string BaseGetCurrentGameRound()
    {
        return JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().GetCurrentGameRound().ToString();
    }



}
