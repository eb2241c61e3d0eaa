/*
 * Counts task progress when the player enters the trigger. Passing a shrimp or a shark is
 * recognised by the parent object's name, and jumping or sliding over an obstacle by the
 * througthbosSpecies setting. Each match adds 1 to InGameStats, and the name check and the
 * obstacle check are independent, so one entry can count twice.
 */
using UnityEngine;

/// <summary>
/// In game action trigger. when player walk into this trigger, it will call sth.
/// </summary>

public class InGameActionTrigger : MonoBehaviour
{
	
	// 虾的竖着射过来就是往上跳
	public JumpOrSlideObstacles througthbosSpecies;
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "PlayerNoumenon") {
			//七号任务--跳过大虾
			if (transform.parent.gameObject.name == "T_Gear_l" || transform.parent.gameObject.name == "T_Gear_r") {
				// A parent named T_Gear_l or T_Gear_r counts as passing a shrimp.
				Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats (TaskService.TARGET_TYPE_JUMP_SHRIMP, 1);
			}
			//八号任务--跳过鲨鱼
			if (transform.parent.gameObject.name == "GameObject" ||
				transform.parent.gameObject.name == "OncomingFish01") {
				Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats (
					TaskService.TARGET_TYPE_JUMP_SHARK, 1);
			}
			//九号任务1--跳障碍物
			if (througthbosSpecies == JumpOrSlideObstacles.JUMPOVER) {
				Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats (
					TaskService.TARGET_TYPE_jUMP_OVER_OBSTACLES, 1);
			} else if (througthbosSpecies == JumpOrSlideObstacles.SLIDEOVER) {
				Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats (
					TaskService.TARGET_TYPE_SLIDE_OVER_OBSTACLES, 1);
			}
			
			
		}
	}
}
