/*
 * Pushes the player sideways on contact unless shouldNotBounce is set. A monster is pushed only
 * while it is in one of the knock-back or die-back states, and it is found two parents above its
 * monsterTrigger.
 */
using UnityEngine;

public class LittleObstacleSide : MonoBehaviour{
	
	//Player对象
	private Player playerScript;

	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "PlayerNoumenon"){
			//推开
			playerScript = Player.sharedPlayer();
			if(!playerScript.shouldNotBounce){
    			playerScript.moveBackLeftRight(gameObject);		
    		}
		}
		
		if(other.gameObject.name == "monsterTrigger"){
			//推开
			Monster monsterScript = other.transform.parent.parent.GetComponent<Monster>();
            if (monsterScript.mosterState == MonsterState.BEHITBACK || monsterScript.mosterState == MonsterState.BEATTACKBACK || monsterScript.mosterState == MonsterState.DIEBACK) 
            {
    			monsterScript.moveBackLeftRight(gameObject, other.transform.parent.parent.gameObject);		
            }
		}
	}
	
}
