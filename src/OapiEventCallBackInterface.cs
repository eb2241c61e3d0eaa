/// <summary>
/// Callback signatures for event and save-data results. Most delegates receive one typed result
/// object. OnResultDelegate instead gets a raw byte array with its length, and
/// OnRetryMileStonePrize gets only an event id. OnGetRankResult takes a NearByRank and
/// OnGetAllEventInfo an EventInfo, not a type named for the call.
/// </summary>
public delegate void OnResultDelegate(byte[] result, int length );
public delegate void OnGetActiveEventInfoList( GetActiveEventInfoListResult getActiveEventInfoListResult );
public delegate void OnGetAllEventInfo(EventInfo getAllEventInfoResult);
public delegate void OnGetEventTopN( GetEventTopNResult getEventTopNResult);
public delegate void OnGetRankResult(NearByRank nearByRank);
public delegate void OnGetServerTime(GetServerTimeResult getServerTimeResult);
public delegate void OnGetUserRank(GetUserRankResult getUserRankResult);
public delegate void OnJoinEvent(JoinEventResult joinEventResult);
public delegate void OnSaveDataDownLoad(SaveDataDownLoadResponse savedataResponse);
public delegate void OnSaveDataUpLoad(SaveDataUpLoadResponse savedataResponse);
public delegate void OnUpdateScore (UpdateScoreResult updateScoreResult);
public delegate void OnRetryMileStonePrize(int eventId);
