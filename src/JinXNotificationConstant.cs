/*
 * Notification names shared between the scripts that post them and those that observe them.
 * Several strings are spelled the same as the observer methods for them, such as ShowBlood,
 * JinxResultPageShow and JinxPlayingUiRefresh. The fields are static but not readonly, so any
 * script can reassign them.
 */
using UnityEngine;



//UI刷新的通知
public class JinXNotificationConstant : MonoBehaviour
{
	public static string JINX_PLAYING_UI_REFRESH=  "JinxPlayingUiRefresh";
	public static string JINX_RESULT_PAGE_SHOW=  "JinxResultPageShow";
	public static string JINX_RESULT_PAGE_HIDE=  "JinxResultPageHide";
	public static string JINX_BLOOD_SHOW=  "ShowBlood";
	public static string JINX_BLOOD_HIDE=  "HideBlood";
    public static string SHOW_NORMAL_KILL = "ShowNormalKill";
    public static string SHOW_BEST_KILL = "ShowBestKill";

    public static string UI_MONSTER_KILL_ADD = "UIMonsterKillAdd";
    public static string STARTEFEVER = "StartFever";
    public static string REDUCE_ENERGY_PERATTACTED = "ReduceEnergyPerAttacted";
    public static string PLAYER_TURN_OVER = "PlayerTurnOver";

	public static string JINX_LOADING_COVER_SHOW = "JinxLoadingCoverShow";
	public static string JINX_LOADING_COVER_HIDE = "JinxLoadingCoverHide";
}
