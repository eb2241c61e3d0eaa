/*
 * Starts the first road over two frames. On the first Update it initialises the shared player and
 * posts a switch-to-next-road notification carrying the Path on this object's first child. On the
 * next Update it posts the init-complete notification, once.
 */
using System.Collections;
using UnityEngine;

public class FirstRoadBootstrap : MonoBehaviour {
    private bool started = false;
    private bool initPlayer = false;
    private bool initComplete = false;

    void Start () {
    }

    void Update () {
        if (!started) {
            started = true;
            // Raised in the same frame as started, so the player's parent is moved to the origin
            // right after the road notification and before next frame's init-complete post.
            initPlayer = true;
            Player.sharedPlayer().Init();
            Hashtable data = new Hashtable();
            data[ObstacleManager.NEXT_ROAD_KEY] = gameObject.transform.GetChild(0).GetComponent<Path>();
            NotificationCenter.DefaultCenter.PostNotification(new Notification(this, NotificationConstant.INGAME_ON_SWITCH_TO_NEXT_ROAD,data));
        }
        else if (!initComplete) {
            // The next frame: the follower, moved to the origin, has entered the first road's trigger; the game is ready.
            initComplete = true;
            NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_GAME_INIT_COMPLETE);
        }

        if (initPlayer) {
            initPlayer = false;
            Debug.Log("put momo to zero, before zPos init");
            Player.sharedPlayer().transform.parent.transform.position = Vector3.zero;
        }
    }
}
