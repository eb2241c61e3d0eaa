using UnityEngine;

/// <summary>
/// A tool the level data sets on the road, as MagnetStator is the magnet: the runner that touches it has the tool for
/// the tool's duration (ENLARGE: Enlarge.OnEnlarge; DOULE_COIN: DoubleCoinManager.OnDoubleCoin) and it goes.
/// </summary>
public class ToolStator : MonoBehaviour
{
    public TOOL_TYPE toolType;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon" && !Player.sharedPlayer().isSuccessMode)
        {
            Player player = Player.sharedPlayer();
            NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.TOOL_IS_PLAYERGET_INGAME);
            if (toolType == TOOL_TYPE.ENLARGE)
            {
                player.GetComponent<Enlarge>().OnEnlarge();
            }
            else
            {
                player.GetComponent<DoubleCoinManager>().OnDoubleCoin();
            }
            gameObject.SetActive(false);
            player.GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_GET_ANY_TOOL, 1.0f);
        }
    }
}
