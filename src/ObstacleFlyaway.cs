/*
 * Knocks obstacles out of the way in a ballistic arc, then hides them behind a particle burst.
 * Flyaway records a FlyawayStatus for each object in objectRotations, and Update moves each
 * unfinished entry along the player's road axes every frame. When an object falls back low enough,
 * ShowEffect deactivates it and returnEffect drops the entry a second later, so isFlyingaway
 * reports true for that whole time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObstacleFlyaway : MonoBehaviour {
	/// <summary>
	/// This field is static, so the sideways direction alternates across all instances rather than
	/// per object.
	/// </summary>
	private static bool goLeft = false; 
	private IDictionary<GameObject, FlyawayStatus> objectRotations = new Dictionary<GameObject, FlyawayStatus>();
	
	void Awake () {

	
	}
	
	void Start () {
	}
	
	public bool isFlyingaway(GameObject obj) {
		return objectRotations.ContainsKey(obj);
	}
	
	void ShowEffect(GameObject obj) {

		GameObject effect = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/flyAwayDisappear");
		effect.transform.position = obj.transform.position;
		effect.transform.localRotation = Quaternion.identity;

		obj.SetActive(false);
		StartCoroutine(returnEffect(effect, obj));
	}
	
	IEnumerator returnEffect (GameObject effect, GameObject obj) {
		yield return new WaitForSeconds(1f);
		ObjectPool.DefaultObjectPool.returnObjectToPool(effect);
		objectRotations.Remove(obj);
	}
	
	void Update () {
		if(Player.sharedPlayer().isPause) {
			return;
		}
		foreach (GameObject obj in objectRotations.Keys) {
			FlyawayStatus status = objectRotations[obj];
			if(status.finished) {
				continue;
			}
			// Motion is stepped with Player.dt, and localY tracks height along status.up, so the
			// landing test does not depend on world orientation.
			status.velocityY += (status.gravity * Player.dt);
			status.localY += status.velocityY * Player.dt;

			obj.transform.position += 
				(status.up) * status.velocityY * Player.dt +
				(status.forward) * status.velocityZ * Player.dt +
				(status.right) * status.velocityX * Player.dt;
				
			obj.transform.Rotate(new Vector3(status.rotateVelocityX, 0, status.rotateVelocityZ));
			
			// The test only passes after the peak: with Flyaway's numbers the object rises 6
			// units, so it finishes once it falls back below 5.
			if(status.localY < 5 && status.velocityY < 0) {
				status.finished = true;
				ShowEffect(obj);
			}
		}
		
	}
	
	public void Flyaway(GameObject go) {
		if(go.name.Equals("T_LQ_dangban") 
			|| go.name.StartsWith("Platform") 
			|| go.name.StartsWith("ValleyWall")
			|| go.name.StartsWith("AS_L_thinN")
			||go.name.StartsWith("yanbi_jiedi") ) {
			return;
		}
		Debug.Log("fly away obj " + go.name + " " + go.GetHashCode());

		GameObject effect = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/wudi_pengzhuangfankui");
		effect.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
		effect.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(effect, 1f);
		goLeft = !goLeft;
		FlyawayStatus status = new FlyawayStatus() ;
		status.up = (Player.sharedPlayer().transform.parent.up).normalized;
		status.forward = (Player.sharedPlayer().transform.parent.forward).normalized;
		status.right = (Player.sharedPlayer().transform.parent.right).normalized;

		float runwayHeight = 6.0f;
		float halfAirtimeSeconds = 0.4f;
		// With height 6 and half airtime 0.4, gravity = -2*6/0.16 = -75 and launch speed = 75*0.4
		// = 30, which peaks after 0.4 s at 30*30/(2*75) = 6 units.
		status.gravity = -2 * runwayHeight / (halfAirtimeSeconds * halfAirtimeSeconds);
		status.velocityY = -status.gravity * halfAirtimeSeconds ;
		status.velocityZ = Player.sharedPlayer().roadFollower.speed + 100;
		status.velocityX =  goLeft ? -15 : 15;
		status.rotateVelocityZ = goLeft ? -2 : 2;
		status.rotateVelocityX = 0.5f;
		status.localY = 0;
		objectRotations[go] = status;

		Player.sharedPlayer().GetComponent<InGameStats>().UpdateStats(TaskService.TARGET_TYPE_OBSTACLE_FLY_AWAY, 1);
	}
}
