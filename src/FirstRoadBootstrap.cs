using System.Collections;
using UnityEngine;

public class FirstRoadBootstrap : MonoBehaviour {
    private bool started = false;
    private bool initPlayer = false;

    void Start () {
    }

    /// <summary>
    /// The first branch runs on the first frame only. It posts the first child's Path as the next
    /// road.
    /// </summary>
    void Update () {
        if (!started) {
            started = true;
            initPlayer = true;
            Hashtable data = new Hashtable();
            data[ObstacleManager.NEXT_ROAD_KEY] = gameObject.transform.GetChild(0).GetComponent<Path>();
            NotificationCenter.DefaultCenter.PostNotification(new Notification(this, NotificationConstant.INGAME_ON_SWITCH_TO_NEXT_ROAD,data));
        }

        // Runs in that same first frame, after the post, moving the player's parent to the origin
        // and initialising the player.
        if (initPlayer) {
            initPlayer = false;
            Debug.Log("put momo to zero, before zPos init");
            Player.sharedPlayer().transform.parent.transform.position = Vector3.zero;
            Player.sharedPlayer().Init();
            StartCoroutine(PostGameInitComplete());
        }
    }

    /// <summary>
    /// The follower, now at the origin, enters this road's trigger on the next frame's physics
    /// step; the game is ready after that.
    /// </summary>
    IEnumerator PostGameInitComplete () {
        yield return null;
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_GAME_INIT_COMPLETE);
    }
}
