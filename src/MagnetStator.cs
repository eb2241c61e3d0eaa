/*
 * Acts as a magnet pickup: when PlayerNoumenon enters the trigger outside success mode, it posts a
 * tool-pickup notification, turns on the player's MagnetManager, hides itself and counts one
 * magnet collected and one tool of any kind.
 */
using UnityEngine;

public class MagnetStator : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon")
        {
            if(!Player.sharedPlayer().isSuccessMode)
            {
                Player player = Player.sharedPlayer();
                NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.TOOL_IS_PLAYERGET_INGAME);
                player.GetComponent<MagnetManager>().OnMagnet();
                // Deactivating stops further trigger events, so each pickup is counted once.
                gameObject.SetActive(false);
                
                // Record the action
                Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_MAGNET_COLLECT, 1.0f);
                Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_GET_ANY_TOOL, 1.0f);
            }
        }
    }
}
