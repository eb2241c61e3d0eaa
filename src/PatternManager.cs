/*
 * Forwards a ready road as a switch-to-next-road notification, packing the Path into a Hashtable
 * under the obstacle manager's next-road key, the same shape the first-road bootstrap posts.
 */
using System.Collections;
using UnityEngine;

public class PatternManager : MonoBehaviour {

	
	private string nextLevel;
	
	private bool patternChanged = false;

	private void Awake () {
		
	}

	private void Update () {

	}

    public void OnNextRoadReady (Path nextRoad)
    {
        Hashtable data = new Hashtable();
        data[ObstacleManager.NEXT_ROAD_KEY] = nextRoad;
        NotificationCenter.DefaultCenter.PostNotification(new Notification(this, NotificationConstant.INGAME_ON_SWITCH_TO_NEXT_ROAD,data));
    }
}
