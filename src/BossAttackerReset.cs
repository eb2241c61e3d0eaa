/*
 * Returns a pooled boss attacker's child hierarchy to a fixed starting pose when Reset is called,
 * then turns the object on or off from the player's boss-attacker flag. Start registers it as an
 * observer of the boss recycle-attacker notification, and RecycleBossAttacker hands the object
 * back to the default object pool.
 */
using UnityEngine;

public class BossAttackerReset : PoolObjectBehavior
{
	/// <summary>
	/// Local positions for child 0: the object named BossModeAttackerObj_S sits 1 unit up, any
	/// other name 4 units up.
	/// </summary>
	Vector3 S_originPosition=new Vector3(0f,1f,0);
	Vector3 H_originPosition=new Vector3(0f,4f,0f);
	/// <summary>
	/// Euler angles in degrees, restored on the node reached by child 0, then child 1, then child
	/// 0.
	/// </summary>
	Vector3 originRotation=new Vector3(-90f,-180f,0f);
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_BOSS_RECYCLE_ATTACKER);
	}
	
	// Update is called once per frame
	void Update () {
	}
	/////////////////
	///Reset
	////////////////
	public override void Reset (Transform bornTransform,Transform localTransform)
	{
		if(name=="BossModeAttackerObj_S"){
			transform.GetChild(0).localPosition=S_originPosition;
		}else{
			transform.GetChild(0).localPosition=H_originPosition;
		}

		// Clears rotations picked up while active; the object must have children down to 0/1/0/0,
		// or these GetChild lookups throw.
		transform.GetChild(0).localEulerAngles=Vector3.zero;
		transform.GetChild(0).GetChild(1).GetChild(0).localEulerAngles=originRotation;
		transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).localEulerAngles=Vector3.zero;
		if(gameObject.name=="BossModeAttackerObj_S"){
			Debug.Log(gameObject.transform.position);
			// Only the S variant hides this node, so it starts hidden after every reset.
			transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(false);
		}
		// Activation is decided last, after the pose is restored, so an object left inactive
		// already holds its reset pose.
		if (Player.sharedPlayer().GetBossAttackerCanCreate() == false)
		{
			gameObject.SetActive (false);
		}
		else
		{
			gameObject.SetActive(true);
		}
		
	}
	public void RecycleBossAttacker(){
		ObjectPool.DefaultObjectPool.returnObjectToPool (gameObject);
	}
}
