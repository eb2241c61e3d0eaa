/*
 * Shows the player's score on this label. Update skips until GameInitComplete fetches the player
 * and label.
 */
using UnityEngine;

public class UIScore : MonoBehaviour 
{
	Player playerScript;
	UILabel label;
	bool ready = false;

	// Use this for initialization
	void Start () 
	{
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_GAME_INIT_COMPLETE);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ready)
		{
			// The cast drops the fraction, so 12345.9 shows as 12,345 where the culture uses comma
			// separators.
			label.text = string.Format("{0:#,0}", (int) playerScript.score);
		}
	}

	void GameInitComplete()
	{
		playerScript = Player.sharedPlayer();
		label = gameObject.GetComponent<UILabel>();
		ready = true;
	}
}
