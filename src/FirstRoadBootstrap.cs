using System.Collections;
using UnityEngine;

public class FirstRoadBootstrap : MonoBehaviour {
    private bool started = false;

    void Start () {
    }

    /// <summary>
    /// Runs on the first frame only: moves the player's parent to the origin and initialises the
    /// player (Init shows the road's obstacle manager), then posts the first child's Path as the
    /// next road, for that obstacle manager.
    /// </summary>
    void Update () {
        if (!started) {
            started = true;
            Debug.Log("put momo to zero, before zPos init");
            Player.sharedPlayer().transform.parent.transform.position = Vector3.zero;
            Player.sharedPlayer().Init();
            Hashtable data = new Hashtable();
            data[ObstacleManager.NEXT_ROAD_KEY] = gameObject.transform.GetChild(0).GetComponent<Path>();
            NotificationCenter.DefaultCenter.PostNotification(new Notification(this, NotificationConstant.INGAME_ON_SWITCH_TO_NEXT_ROAD,data));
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
