/*
 * Kills the player on contact. When PlayerNoumenon enters and is neither sloping nor already
 * dying, it records end-game way 3, plays a sound, calls Die and can snap the player to the
 * middle. If a monster's TounchTrigger enters instead, that monster dies.
 */
using UnityEngine;

public class Demise : MonoBehaviour {

	private Player playerScript;
    public bool rebirthChangeLane;
    public bool demiseForceMiddle;

	// Use this for initialization
	void Start () {
		// Puts this object on layer 20 when it starts.
		gameObject.layer=20;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.name=="PlayerNoumenon") {
			playerScript=Player.sharedPlayer();
			if(!playerScript.IsSlopingUp() && !playerScript.inDieAnimation && !playerScript.IsSlopingUp() && !playerScript.IsSlopingDown()) {
                RaycastHit hit = new RaycastHit();
                // Casts upward along the player's parent up axis against layer 19 alone, since 1
                // << 19 is a single-bit mask. A hit logs an error and skips the kill.
                if (Physics.Raycast(playerScript.transform.position, playerScript.transform.parent.up, out hit, float.PositiveInfinity, 1 << 19))
                {
                    Debug.LogError("die after penetrating slope, fail-safe measure activated " + hit.collider.name + " " +hit.collider.transform.position + " " + Player.sharedPlayer ().transform.position);
                    return;
                }
                playerScript.fallDie = false;
                JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().SetEndGameWay(3);
				JinxAudioService.AudioService.PlaytAudio("KnockToDeath",1f);
                playerScript.Die(gameObject,rebirthChangeLane);
                if (demiseForceMiddle) {
                    playerScript.setToMiddle();
                }
			}
        }
        if(other.gameObject.name=="TounchTrigger") {
            // The Monster component is expected two levels above the entering trigger.
            Monster monster=other.transform.parent.parent.GetComponent<Monster>();
            monster.MonsterDie();
        }

	}
}
