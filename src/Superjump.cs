/*
 * Acts as a jump pad. When the player's collider enters, it starts the player's super jump using
 * this pad's path data. It attaches a pooled trail effect that returns to the pool after
 * jumpHalfTime, records one stat, and turns on a magnet trigger.
 */
using UnityEngine;

public class Superjump : MonoBehaviour {

	private PathAwareObject pathAwareOjbect;

	private GameObject superJumpMagnetTrigger = null;

	public float jumpHeight = 10;
	public float jumpHalfTime = 1;

	void Awake () 
	{
		GameObject superjumpEffect = (GameObject)Instantiate(Resources.Load("particles/Tanbantexiao"));
		superjumpEffect.transform.parent = transform;
		superjumpEffect.transform.localPosition = Vector3.zero;
		superjumpEffect.transform.localRotation = Quaternion.identity;
		pathAwareOjbect = GetComponent<PathAwareObject>();
		// Falls back to a parent's PathAwareObject; OnTriggerEnter needs one of the two.
		if(pathAwareOjbect == null)
		{
			pathAwareOjbect = GetComponentInParent<PathAwareObject>();
		}
		
	}

	void OnTriggerEnter(Collider other)
	{
		// Only the object named exactly "PlayerNoumenon" triggers the jump.
		if(other.gameObject.name == "PlayerNoumenon")
		{
			Player.sharedPlayer().ReadyToSuperJump(jumpHeight,jumpHalfTime,transform.position,pathAwareOjbect.getBornZProportion(),pathAwareOjbect.getBornPath());

			Player.sharedPlayer().superJumpEffect = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/tanban_juesetuowei", null, null);

			Player.sharedPlayer().superJumpEffect.transform.parent = Player.sharedPlayer().transform;
			Player.sharedPlayer().superJumpEffect.transform.localPosition = new Vector3(0f, 0f, -1f);
			Player.sharedPlayer().superJumpEffect.transform.localRotation = Quaternion.identity;

			Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_SUPER_JUMP_EFFECTION, 1);

			// The trail goes back to the pool after jumpHalfTime seconds.
			ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(Player.sharedPlayer().superJumpEffect, jumpHalfTime);

			// Looked up by name once, then cached for later triggers.
			if( superJumpMagnetTrigger == null )
			{
				superJumpMagnetTrigger = GameObject.Find("SuperjumpMagnetTrigger").gameObject;
			}

			superJumpMagnetTrigger.GetComponent<Collider>().enabled = true;
		}
	}
}
