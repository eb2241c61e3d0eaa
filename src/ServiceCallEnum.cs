/// <summary>
/// Names server calls by kind, with DUMMY at value 0 ahead of eleven named calls.
/// </summary>
public enum ServiceCallEnum
{
    DUMMY,
    GET_ALL_EVENT_INFO,
    GET_ANNOUNCEMENT,
    GET_EVENT_TOPN,
    GET_FRIEND_RANK,
    GET_INFINITE_MODE_TOP_50,
    GET_RANK,
    GET_SERVER_TIME,
    JOIN_EVENT,
    UPDATE_SCORE,
    GET_ACTIVE_EVENT_INFO_LIST,
    GET_USER_RANK
}
