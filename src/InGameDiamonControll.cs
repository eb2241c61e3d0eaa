/*
 * When the object named PlayerNoumenon touches this diamond outside success mode, it reports one
 * diamond to task stats, bumps Player's static count, plays a particle and deactivates itself,
 * preventing repeat pickup.
 */
using UnityEngine;

public class InGameDiamonControll : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other )
	{
		if (other.gameObject.name == "PlayerNoumenon" && ! Player.sharedPlayer().isSuccessMode)
		{
			Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_GET_DIAMOND_IN_GAME, 1);
			Player.diamondGetInGame ++;

			Player.sharedPlayer().transform.GetComponent<ToolParticleActiveManager>().CreateEatDiamondParticle();
			gameObject.SetActive(false);
		}
	}
}
