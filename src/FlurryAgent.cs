/*
 * Sends analytics events from the game to the Android side through JNI. Callers pass one of the
 * event-name constants plus an optional string dictionary keyed by the parameter-name constants.
 * logEvent adds a timestamp, the user open id, the main-task step and the bundle version to that
 * dictionary. It then turns the dictionary into a java.util.HashMap with CovertDicToMap and calls
 * the static LogEvent method on the current Unity activity's class. endTimedEvent sends its call
 * the same way but adds no keys, and both methods dispose every Java proxy they create before
 * returning.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlurryAgent
{

    /// <summary>
    /// Event names, and for each event the keys of its parameters, which start with the event name.
    /// The string value of each constant is what reaches the Java side, so changing a value changes
    /// the recorded name, while renaming only the identifier does not.
    /// </summary>
    public const string START_GAME_FLURRY_AGENT_NORMAL_MODE = "START_GAME_FLURRY_AGENT_NORMAL_MODE";
    public const string START_GAME_FLURRY_AGENT_EVENT_MODE = "START_GAME_FLURRY_AGENT_EVENT_MODE";
    public const string START_GAME_FLURRY_AGENT_CHALLENGE_MODE = "START_GAME_FLURRY_AGENT_CHALLENGE_MODE";
    public const string UPGRADE_BADGE_LEVEL_FLURRY_AGENT = "UPGRADE_BADGE_LEVEL_FLURRY_AGENT";
    public const string UPGRADE_BADGE_LEVEL_FLURRY_AGENT_CURRENT_BADGE_LEVEL = "UPGRADE_BADGE_LEVEL_FLURRY_AGENT_CURRENT_BADGE_LEVEL";
    public const string SIGN_IN_FLURRY_AGENT = "SIGN_IN_FLURRY_AGENT";
    public const string SIGN_IN_FLURRY_AGENT_SIGN_DAY = "SIGN_IN_FLURRY_AGENT_SIGN_DAY";
    public const string MARKET_FLURRY_AGENT_OPEN_COIN_PAGE = "MARKET_FLURRY_AGENT_OPEN_COIN_PAGE";
    public const string MARKET_FLURRY_AGENT_OPEN_DIAMOND_PAGE = "MARKET_FLURRY_AGENT_OPEN_DIAMOND_PAGE";
    public const string MARKET_FLURRY_AGENT_OPEN_STAMINA_PAGE = "MARKET_FLURRY_AGENT_OPEN_STAMINA_PAGE";
    public const string BUY_COIN_FLURRY_AGENT = "BUY_COIN_FLURRY_AGENT";
    public const string BUY_COIN_FLURRY_AGENT_SUCCESS = "BUY_COIN_FLURRY_AGENT_SUCCESS";
    public const string BUY_COIN_FLURRY_AGENT_FAIL = "BUY_COIN_FLURRY_AGENT_FAIL";
    public const string BUY_DIAMOND_FLURRY_AGENT = "BUY_DIAMOND_FLURRY_AGENT";
    public const string BUY_DIAMOND_FLURRY_AGENT_SUCCESS = "BUY_DIAMOND_FLURRY_AGENT_SUCCESS";
    public const string BUY_DIAMOND_FLURRY_AGENT_FAIL = "BUY_DIAMOND_FLURRY_AGENT_FAIL";
    public const string BUY_STAMINA_FLURRY_AGENT = "BUY_STAMINA_FLURRY_AGENT";
    public const string BUY_STAMINA_FLURRY_AGENT_SUCCESS = "BUY_STAMINA_FLURRY_AGENT_SUCCESS";
    public const string BUY_STAMINA_FLURRY_AGENT_FAIL = "BUY_STAMINA_FLURRY_AGENT_FAIL";
    public const string CARD_FLURRY_AGENT_OPEN_PLAYER_PAGE = "CARD_FLURRY_AGENT_OPEN_PLAYER_PAGE";
    public const string CARD_FLURRY_AGENT_OPEN_CARD_MARKET_PAGE = "CARD_FLURRY_AGENT_OPEN_CARD_MARKET_PAGE";
    public const string CARD_FLURRY_AGENT_OPEN_PLAYER_BOOK_PAGE = "CARD_FLURRY_AGENT_OPEN_PLAYER_BOOK_PAGE";
    public const string CARD_FLURRY_AGENT_UPGRADE_CARD = "CARD_FLURRY_AGENT_UPGRADE_CARD";
    public const string CARD_FLURRY_AGENT_UPGRADE_CARD_SELECT_CARD_ID = "CARD_FLURRY_AGENT_UPGRADE_CARD_SELECT_CARD_ID";
    public const string CARD_FLURRY_AGENT_UPGRADE_CARD_SELECT_CARD_START_LEVEL = "CARD_FLURRY_AGENT_UPGRADE_CARD_SELECT_CARD_START_LEVEL";
    public const string CARD_FLURRY_AGENT_UPGRADE_CARD_SELECT_CARD_END_LEVEL = "CARD_FLURRY_AGENT_UPGRADE_CARD_SELECT_CARD_END_LEVEL";
    public const string CARD_FLURRY_AGENT_EVOLUTION_CARD = "CARD_FLURRY_AGENT_EVOLUTION_CARD";
    public const string CARD_FLURRY_AGENT_EVOLUTION_CARD_SELECT_CARD_ID = "CARD_FLURRY_AGENT_EVOLUTION_CARD_SELECT_CARD_ID";
    public const string CARD_FLURRY_AGENT_EVOLUTION_CARD_SELECT_CARD_END_STAR = "CARD_FLURRY_AGENT_EVOLUTION_CARD_SELECT_CARD_END_STAR";
    public const string CARD_FLURRY_AGENT_BUY_CARD_COIN_ONCE = "CARD_FLURRY_AGENT_BUY_CARD_COIN_ONCE";
    public const string CARD_FLURRY_AGENT_BUY_CARD_COIN_ONCE_FREE_BALL = "CARD_FLURRY_AGENT_BUY_CARD_COIN_ONCE_FREE_BALL";
    public const string CARD_FLURRY_AGENT_BUY_CARD_COIN_FIVE_TIMES = "CARD_FLURRY_AGENT_BUY_CARD_COIN_FIVE_TIMES";
    public const string CARD_FLURRY_AGENT_BUY_CARD_DIAMOND_ONCE = "CARD_FLURRY_AGENT_BUY_CARD_DIAMOND_ONCE";
    public const string CARD_FLURRY_AGENT_BUY_CARD_DIAMOND_ONCE_FREE_BALL = "CARD_FLURRY_AGENT_BUY_CARD_DIAMOND_ONCE_FREE_BALL";
    public const string CARD_FLURRY_AGENT_BUY_CARD_DIAMOND_FIVE_TIMES = "CARD_FLURRY_AGENT_BUY_CARD_DIAMOND_FIVE_TIMES";
    public const string TAIL_FLURRY_AGENT_OPEN_TAIL_PAGE = "TAIL_FLURRY_AGENT_OPEN_TAIL_PAGE";
    public const string TAIL_FLURRY_AGENT_BUY_TAIL = "TAIL_FLURRY_AGENT_BUY_TAIL";
    public const string TAIL_FLURRY_AGENT_BUY_TAIL_ID = "TAIL_FLURRY_AGENT_BUY_TAIL_ID";
    public const string TAIL_FLURRY_AGENT_UPGRADE_TAIL = "TAIL_FLURRY_AGENT_UPGRADE_TAIL";
    public const string TAIL_FLURRY_AGENT_UPGRADE_TAIL_ID = "TAIL_FLURRY_AGENT_UPGRADE_TAIL_ID";
    public const string TAIL_FLURRY_AGENT_UPGRADE_TAIL_END_LEVEL = "TAIL_FLURRY_AGENT_UPGRADE_TAIL_END_LEVEL";
    public const string TAIL_FLURRY_AGENT_USE_TAIL = "TAIL_FLURRY_AGENT_USE_TAIL";
    public const string TAIL_FLURRY_AGENT_USE_TAIL_ID = "TAIL_FLURRY_AGENT_USE_TAIL_ID";
    public const string PET_FLURRY_AGENT_OPEN_PET_PAGE = "PET_FLURRY_AGENT_OPEN_PET_PAGE";
    public const string PET_FLURRY_AGENT_OPEN_PET_MARKET_PAGE = "PET_FLURRY_AGENT_OPEN_PET_MARKET_PAGE";
    public const string PET_FLURRY_AGENT_OPEN_PET_BOOK_PAGE = "PET_FLURRY_AGENT_OPEN_PET_BOOK_PAGE";
    public const string PET_FLURRY_AGENT_BUY_PET_COIN = "PET_FLURRY_AGENT_BUY_PET_COIN";
    public const string PET_FLURRY_AGENT_BUY_PET_COIN_FREE_BALL = "PET_FLURRY_AGENT_BUY_PET_COIN_FREE_BALL";
    public const string PET_FLURRY_AGENT_BUY_PET_DIAMOND = "PET_FLURRY_AGENT_BUY_PET_DIAMOND";
    public const string PET_FLURRY_AGENT_BUY_PET_DIAMOND_FREE_BALL = "PET_FLURRY_AGENT_BUY_PET_DIAMOND_FREE_BALL";
    public const string PET_FLURRY_AGENT_UPGRADE_PET = "PET_FLURRY_AGENT_UPGRADE_PET";
    public const string PET_FLURRY_AGENT_UPGRADE_PET_ID = "PET_FLURRY_AGENT_UPGRADE_PET_ID";
    public const string PET_FLURRY_AGENT_UPGRADE_PET_END_LEVEL = "PET_FLURRY_AGENT_UPGRADE_PET_END_LEVEL";
    public const string PET_FLURRY_AGENT_USE_PET = "PET_FLURRY_AGENT_USE_PET";
    public const string PET_FLURRY_AGENT_USE_PET_ID = "PET_FLURRY_AGENT_USE_PET_ID";
    public const string TOOL_FLURRY_AGENT_UPGARDE_TOOL = "TOOL_FLURRY_AGENT_UPGARDE_TOOL";
    public const string TOOL_FLURRY_AGENT_UPGARDE_TOOL_ID = "TOOL_FLURRY_AGENT_UPGARDE_TOOL_ID";
    public const string TOOL_FLURRY_AGENT_UPGARDE_TOOL_END_LEVEL = "TOOL_FLURRY_AGENT_UPGARDE_TOOL_END_LEVEL";
    public const string TOOL_FLURRY_AGENT_BUY_TOOL = "TOOL_FLURRY_AGENT_BUY_TOOL";
    public const string TOOL_FLURRY_AGENT_BUY_TOOL_ID = "TOOL_FLURRY_AGENT_BUY_TOOL_ID";
    public const string EVENT_FLURRY_AGENT_OPEN_EVENT_PAGE = "EVENT_FLURRY_AGENT_OPEN_EVENT_PAGE";
    public const string EVENT_FLURRY_AGENT_OPEN_EVENT_MARKET_PAGE = "EVENT_FLURRY_AGENT_OPEN_EVENT_MARKET_PAGE";
    public const string EVENT_FLURRY_AGENT_BUY_EVENT_PRIZE = "EVENT_FLURRY_AGENT_BUY_EVENT_PRIZE";
    public const string EVENT_FLURRY_AGENT_BUY_EVENT_PRIZE_ITEM_TYPE = "EVENT_FLURRY_AGENT_BUY_EVENT_PRIZE_ITEM_TYPE";
    public const string EVENT_FLURRY_AGENT_OPEN_EVENT_DETAIL_PAGE = "EVENT_FLURRY_AGENT_OPEN_EVENT_DETAIL_PAGE";
    public const string EVENT_FLURRY_AGENT_OPEN_EVENT_DETAIL_PAGE_EVENT_ID = "EVENT_FLURRY_AGENT_OPEN_EVENT_DETAIL_PAGE_EVENT_ID";
    public const string EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE = "EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE";
    public const string EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE_EVENT_ID = "EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE_EVENT_ID";
    public const string EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE_USER_RANK = "EVENT_FLURRY_AGENT_OPEN_EVENT_RANK_PAGE_USER_RANK";
    public const string EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE = "EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE";
    public const string EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE_EVENT_ID = "EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE_EVENT_ID";
    public const string EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE_MARK_INDEX = "EVENT_FLURRY_AGENT_GET_EVENT_MILESTONE_PRIZE_MARK_INDEX";
    public const string EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE = "EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE";
    public const string EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE_EVENT_ID = "EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE_EVENT_ID";
    public const string EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE_MARK_INDEX = "EVENT_FLURRY_AGENT_GET_EVENT_RANK_PRIZE_MARK_INDEX";
    public const string MAIL_FLURRY_AGENT_OPEN_MAIL_PAGE = "MAIL_FLURRY_AGENT_OPEN_MAIL_PAGE";
    public const string MAIL_FLURRY_AGENT_READ_SYSTEM_ANNOUNCEMENT = "MAIL_FLURRY_AGENT_READ_SYSTEM_ANNOUNCEMENT";
    public const string MAIL_FLURRY_AGENT_RECEIVE_SYSTEM_MAIL = "MAIL_FLURRY_AGENT_RECEIVE_SYSTEM_MAIL";
    public const string MAIL_FLURRY_AGENT_RECEIVE_FRIEND_MAIL = "MAIL_FLURRY_AGENT_RECEIVE_FRIEND_MAIL";
    public const string SCORE_MULTIPLE_FLURRY_AGENT_OPEN_SCORE_MULTIPLE_PAGE = "SCORE_MULTIPLE_FLURRY_AGENT_OPEN_SCORE_MULTIPLE_PAGE";
    public const string TASK_FLURRY_AGENT_OPEN_TASK_BOOK_PAGE = "TASK_FLURRY_AGENT_OPEN_TASK_BOOK_PAGE";
    public const string TASK_FLURRY_AGENT_GET_MAIN_TASK_PRIZE = "TASK_FLURRY_AGENT_GET_MAIN_TASK_PRIZE";
    public const string TASK_FLURRY_AGENT_GET_MAIN_TASK_PRIZE_TASK_ID = "TASK_FLURRY_AGENT_GET_MAIN_TASK_PRIZE_TASK_ID";
    public const string TASK_FLURRY_AGENT_GET_DAILY_TASK_PRIZE = "TASK_FLURRY_AGENT_GET_DAILY_TASK_PRIZE";
    public const string TASK_FLURRY_AGENT_GET_DAILY_TASK_PRIZE_TASK_ID = "TASK_FLURRY_AGENT_GET_DAILY_TASK_PRIZE_TASK_ID";
    public const string TASK_FLURRY_AGENT_CLICK_MAIN_TASK_GO_TO = "TASK_FLURRY_AGENT_CLICK_MAIN_TASK_GO_TO";
    public const string TASK_FLURRY_AGENT_CLICK_MAIN_TASK_GO_TO_TASK_ID = "TASK_FLURRY_AGENT_CLICK_MAIN_TASK_GO_TO_TASK_ID";
    public const string BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL = "BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL";
    public const string BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL_BADGE_TASK_ID = "BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL_BADGE_TASK_ID";
    public const string TOOL_FLURRY_AGENT_USE_TOOL = "TOOL_FLURRY_AGENT_USE_TOOL";
    public const string TOOL_FLURRY_AGENT_USE_TOOL_TYPE = "TOOL_FLURRY_AGENT_USE_TOOL_TYPE";
    public const string DIE_FLURRY_AGENT = "DIE_FLURRY_AGENT";
    public const string DIE_FLURRY_AGENT_GAME_MODE = "DIE_FLURRY_AGENT_GAME_MODE";
    public const string DIE_FLURRY_AGENT_LEVEL_MAP = "DIE_FLURRY_AGENT_LEVEL_MAP";
    public const string DIE_FLURRY_AGENT_LINE_UP = "DIE_FLURRY_AGENT_LINE_UP";
    public const string DIE_FLURRY_AGENT_SCORE = "DIE_FLURRY_AGENT_SCORE";
    public const string DIE_FLURRY_AGENT_COIN = "DIE_FLURRY_AGENT_COIN";
    public const string CHALLENGE_FLURRY_AGENT_COMPLETE = "CHALLENGE_FLURRY_AGENT_COMPLETE";
    public const string CHALLENGE_FLURRY_AGENT_COMPLETE_IS_SUCCESS = "CHALLENGE_FLURRY_AGENT_COMPLETE_IS_SUCCESS";
    public const string CHALLENGE_FLURRY_AGENT_COMPLETE_BADGE_LEVEL = "CHALLENGE_FLURRY_AGENT_COMPLETE_BADGE_LEVEL";
    public const string SHARED_FLURRY_AGENT = "SHARED_FLURRY_AGENT";
    /// <summary>
    /// logEvent adds these three keys and PUSH_MAP_PROCESS_STEP to every event itself, so callers
    /// must not put any of the four into their own dictionary; on a Dictionary the duplicate Add
    /// throws ArgumentException.
    /// </summary>
    public const string TIME_STAMP = "TimeStamp";
    public const string OPEN_ID = "OpenId";
    public const string VERSION = "Version";
    public const string PUSH_MAP_PROCESS_STEP = "PUSH_MAP_PROCESS_STEP";
    public const string GUIDE_FINISH_INDEX = "GUIDE_FINISH_INDEX";
    public const string PUSH_MAP_GAME_SUCCESS = "PUSH_MAP_GAME_SUCCESS";
    public const string PUSH_MAP_GAME_FAILED = "PUSH_MAP_GAME_FAILED";
    public const string GO_IN_TO_PUSH_MAP_GAME = "GO_IN_TO_PUSH_MAP_GAME";
    public const string PUSH_MAP_GAME_LEVEL = "PUSH_MAP_GAME_LEVEL";
    public const string PUSH_MAP_TEACHERS_SUCCESS = "PUSH_MAP_TEACHERS_SUCCESS";
    public const string PUSH_MAP_TEACHERS_LEVEL = "PUSH_MAP_TEACHERS_LEVEL";
    /// <summary>
    /// Created once and shared by all calls; logEvent reads current.version from it for the VERSION
    /// parameter of every event.
    /// </summary>
    private static TrackedBundleVersion version = new TrackedBundleVersion();
    /// <summary>
    /// timed is passed unchanged as the third argument of the Java LogEvent call.
    /// </summary>
    public static void logEvent(string eventId, IDictionary<string, string> parameters, bool timed)
    {
        // UnityPlayer.currentActivity is read again on every call rather than cached, and both
        // proxies are disposed at the end to release their JNI references.
        AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jClass.GetStatic<AndroidJavaObject>("currentActivity");
        // A null dictionary is replaced by an empty one so the common keys are still added. A
        // non-null dictionary is changed in place, so the caller sees four extra entries
        // afterwards and cannot pass the same Dictionary to logEvent again without the Adds below
        // throwing.
        if (parameters == null)
        {
            parameters = new Dictionary<string, string>();
        }
        parameters.Add(TIME_STAMP, UnbiasedTime.Instance.Now().ToString());
        parameters.Add(OPEN_ID, ServiceFactory.SharedFactory.GetUserService().GetUserOpenID());
        // The step is sent one-based: GetMainTasksStep() returning 0 is sent as "1", and 4 is sent
        // as "5".
        parameters.Add(PUSH_MAP_PROCESS_STEP, (ServiceFactory.SharedFactory.GetTaskService().GetMainTasksStep() + 1).ToString());
        parameters.Add(VERSION, version.current.version);
        // The HashMap proxy is owned here and disposed right after the LogEvent call; disposing
        // only releases the C# side's reference to it.
        AndroidJavaObject args = FlurryAgent.CovertDicToMap(parameters);
        // CallStatic on the activity object calls a static method of the activity's class, matched
        // by name and by the argument types String, HashMap and bool.
        activity.CallStatic("LogEvent", eventId, args, timed);
        args.Dispose();
        activity.Dispose();
        jClass.Dispose();

    }

    /// <summary>
    /// Unlike logEvent, adds no timestamp, open id, step or version keys, so only the caller's
    /// parameters are sent, and the caller's dictionary is left unchanged.
    /// </summary>
    public static void endTimedEvent(string eventId, IDictionary<string, string> parameters)
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jClass.GetStatic<AndroidJavaObject>("currentActivity");

        // Null parameters select a one-argument Java EndTimedEvent instead of sending an empty
        // map, so the Java class must provide both forms.
        if (parameters != null)
        {
            AndroidJavaObject args = FlurryAgent.CovertDicToMap(parameters);
            activity.CallStatic("EndTimedEvent", eventId, args);
            args.Dispose();
        }
        else
        {
            activity.CallStatic("EndTimedEvent", eventId);
        }
        activity.Dispose();
        jClass.Dispose();
    }

    /// <summary>
    /// Builds a new java.util.HashMap holding a java.lang.String copy of each key and value. The
    /// caller owns the returned proxy and has to Dispose it, as logEvent and endTimedEvent do. An
    /// empty dictionary gives an empty map, and a null one throws at the foreach.
    /// </summary>
    public static AndroidJavaObject CovertDicToMap(IDictionary<string, string> parameters)
    {
        AndroidJavaObject hashMap = new AndroidJavaObject("java.util.HashMap");
        //get memberID of Java HashMap.put(K key, V value)
        System.IntPtr MethodPoint = AndroidJNIHelper.GetMethodID(hashMap.GetRawClass(),
            "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");

        // One two-slot array is reused for every pair: both slots are overwritten on each pass,
        // and CreateJNIArgArray builds a fresh JNI argument array from them on every call.
        object[] args = new object[2];
        foreach (KeyValuePair<string, string> kvp in parameters)
        {
            // The key and value proxies are disposed as soon as put returns; the HashMap keeps its
            // own Java references to the strings, so disposing only drops the C# handles.
            using (AndroidJavaObject key = new AndroidJavaObject("java.lang.String", kvp.Key))
            {
                using (AndroidJavaObject val = new AndroidJavaObject("java.lang.String", kvp.Value))
                {
                    args[0] = key;
                    args[1] = val;

                    // put is called through raw JNI with the method ID looked up once before the
                    // loop. Its return value, the previous mapping, is discarded, and since
                    // IDictionary keys are unique each put adds a new entry. For example,
                    // {"A":"1","B":"2"} makes two puts and a map of size 2.
                    AndroidJNI.CallObjectMethod(hashMap.GetRawObject(), MethodPoint, AndroidJNIHelper.CreateJNIArgArray(args));
                }
            }
        }

        return hashMap;
    }


}
