using UnityEngine;

public class UIMultiplierDelta : MonoBehaviour 
{
	Player playerScript;
	UILabel label;
	bool ready = false;

	// Use this for initialization
	void Start () 
	{
		playerScript = Player.sharedPlayer();
		label = gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shows the multiplier as it would be with the team bonus added, to one decimal. The
		// player is fetched in Start and there is no ready flag.
		label.text = string.Format("{0:F1}", playerScript.currentScoreMultiplier + Player.TEAM_SCORE_MULTIPLIER_DELTA);
	}
}
