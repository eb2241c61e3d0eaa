/*
 * Shows the player's score multiplier on this label. Update writes nothing until GameInitComplete
 * fetches the player and label and sets ready.
 */
using UnityEngine;

public class UIMultiplier : MonoBehaviour 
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
			// F1 keeps one decimal, so a multiplier of 2 shows as x2.0.
			label.text = "x" + string.Format("{0:F1}", playerScript.currentScoreMultiplier);
		}
	}

	void GameInitComplete()
	{
		playerScript = Player.sharedPlayer();
		label = gameObject.GetComponent<UILabel>();
		ready = true;
	}
}
