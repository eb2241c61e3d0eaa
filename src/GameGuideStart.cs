/*
 * When the object named PlayerNoumenon enters this trigger, player control is switched off and the
 * newbie guide moves to its start-game step.
 */
using UnityEngine;

public class GameGuideStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    // Smart shark 碰到引导区域后开始游戏 guide
	
	void OnTriggerEnter(Collider other) {
			     
		if (other.gameObject.name == "PlayerNoumenon") {
			Debug.LogError("开始游戏Guide OK");
			Player.sharedPlayer().isControl = false;
			JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex((int)GuideType.StartGame);
		} 
			
        
	}
}
