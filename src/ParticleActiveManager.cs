/*
 * Spawns particle effects from ObjectPool by resource name. Each is attached to the player's fifth
 * child, a crash target's third child, or a given monster transform, gets its local scale,
 * position and rotation reset, and is scheduled to return to the pool. Most effects return after a
 * time argument that defaults to one second; the slope effect stays until RecycleSlopeParticle or
 * ReSetSlopeParticle returns it. Each field holds only the latest instance of its effect, and
 * earlier instances still return on their own timers.
 */
using UnityEngine;

public class ParticleActiveManager : MonoBehaviour {
	GameObject attack;
	GameObject baodian1;
	GameObject baodian2;
	GameObject baodian3;

	GameObject attackToRight;
	GameObject attackToLeft;
	GameObject feedBackOfJump;
	GameObject slope;
	GameObject slopeAOE;
	GameObject getHurt;

	GameObject nullObj;

	GameObject monsterBack;
	GameObject monsterDieFront;

	GameObject playerPickEnergy;
	public GameObject UiMonsterKillAdd;
	// Use this for initialization
	void Start () {
		// The inactive placeholder keeps the fields non-null before the first spawn;
		// ReSetSlopeParticle before any slope effect hands this placeholder to the pool, which
		// parks it under the sleep object untracked, since its name has no pool entry.
		nullObj = new GameObject();
		nullObj.gameObject.SetActive(false);
		attack = nullObj;
		attackToRight = nullObj;
		attackToLeft = nullObj;
		feedBackOfJump = nullObj;
		slope = nullObj;
		slopeAOE = nullObj;
		getHurt = nullObj;
		monsterBack = nullObj;
		monsterDieFront = nullObj;
		// UiMonsterKillAdd is public, so any inspector value is replaced here.
		UiMonsterKillAdd = nullObj;
	}

	//---------------------------------------------------------------------------------------
	//----------------------------------------粒子效果管理――普通攻击----------------------
	//---------------------------------------------------------------------------------------

	public void CreateAttackParticle(float time = 1){
		attack = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/gongji",null,null);
		// GetChild(4) requires the player to have at least five children; the effect follows the
		// player while it stays parented there.
		attack.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		attack.transform.localScale = Vector3.one;
		attack.transform.localPosition = new Vector3(0f,0.75f,0f);
		attack.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(attack,time);
	}
	//攻击火花效果
	public void CreateAttackSpark(float time = 1.0f){
		//第一个碰撞的物体生成效果
		if(Player.sharedPlayer().swichRoadCrashCheck.beCrashObj_1!=null){
			baodian1 = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/baodian",null,null);
			baodian1.transform.parent = Player.sharedPlayer().swichRoadCrashCheck.beCrashObj_1.transform.GetChild(2);
			baodian1.transform.localScale = Vector3.one;
			baodian1.transform.localPosition = new Vector3(0f,1f,-5f);
			baodian1.transform.localRotation = Quaternion.identity;
			ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(baodian1,time/2f);
		}
		//第二个碰撞的物体生成效果
		if(Player.sharedPlayer().swichRoadCrashCheck.beCrashObj_2!=null){
			baodian2 = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/baodian",null,null);
			baodian2.transform.parent = Player.sharedPlayer().swichRoadCrashCheck.beCrashObj_2.transform.GetChild(2);
			baodian2.transform.localScale = Vector3.one;
			baodian2.transform.localPosition = new Vector3(0f,1f,-5f);
			baodian2.transform.localRotation = Quaternion.identity;
			ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(baodian2,time/2f);
		}
	}

	public void CreateAttackToLeftParticle(float time = 1){
		// The directional slash also sparks any crash targets, always passing 1 s, so the sparks
		// last 0.5 s whatever time is given.
		CreateAttackSpark(1.0f);
		attack = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/daoguang_zuo",null,null);
		attack.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		attack.transform.localScale = Vector3.one;
		attack.transform.localPosition = new Vector3(0f,0.75f,0f);
		attack.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(attack,time);
	}

	public void CreateAttackToRightParticle(float time = 1){
		CreateAttackSpark(1.0f);
		attack = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/daoguang_you",null,null);
		attack.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		attack.transform.localScale = Vector3.one;
		attack.transform.localPosition = new Vector3(0f,0.75f,0f);
		attack.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(attack,time);
	}

	/// <summary>
	/// Goes through the delayed path with zero delay, so the slope effect returns after the
	/// coroutine's WaitForSeconds(0) yield rather than within this call.
	/// </summary>
	public void ReSetSlopeParticle(){
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(slope,0f);
	}
	
	//------------------------------------------------------------------------------
	//--------------------------------粒子动效管理----------------------------------
	//------------------------------------------------------------------------------
	public void CreateFeedBackOfJumpParticle(float time = 1){
		// A jump ends the running slope effect first.
		ReSetSlopeParticle();
		feedBackOfJump = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/tiaoyuefankui",null,null);
		feedBackOfJump.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		feedBackOfJump.transform.localScale = Vector3.one;
		feedBackOfJump.transform.localPosition = new Vector3(0.1f,0.75f,4f);
		feedBackOfJump.transform.localRotation = Quaternion.identity;
		// Parenting only turns the local offset into a world position; detaching leaves the effect
		// in place while the player moves on.
		feedBackOfJump.transform.parent = null;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(feedBackOfJump,time);
	}
	//被攻击效果
	public void CreateGetHurtParticle(float time = 1){
		getHurt = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/juesebeiji",null,null);
		getHurt.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		getHurt.transform.localScale = Vector3.one;
		getHurt.transform.localPosition = new Vector3(0f,0.75f,0f);
		getHurt.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(getHurt,time);
	}

	public void CreateSlopeParticle(float time = 1){
		// No return is scheduled; the caller must later call RecycleSlopeParticle or
		// ReSetSlopeParticle, and a second call replaces the field, so those methods only reach
		// the newest instance.
		slope = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/xiahua",null,null);
		slope.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		slope.transform.localScale = Vector3.one;
		slope.transform.localPosition = new Vector3(0f,0.75f,0f);
		slope.transform.localRotation = Quaternion.identity;
	}

	public void RecycleSlopeParticle(){
		// Returns the slope effect at once, unlike ReSetSlopeParticle's delayed return.
		ObjectPool.DefaultObjectPool.returnObjectToPool(slope);
	}
	public void CreateSlopeAOEParticle(float time = 1){
		slopeAOE = ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/xiahuaAOE",null,null);
		slopeAOE.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		slopeAOE.transform.localScale = Vector3.one;
		slopeAOE.transform.localPosition = new Vector3(0f,0.75f,0f);
		slopeAOE.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(slopeAOE,time);

	}

	public void CreatePlayerPickEnergy(float time = 1){
		playerPickEnergy= ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/shiqunengliang",null,null);
		playerPickEnergy.transform.parent = Player.sharedPlayer().transform.GetChild(4);
		playerPickEnergy.transform.localScale = Vector3.one;
		playerPickEnergy.transform.localPosition = new Vector3(0f,0.75f,0f);
		playerPickEnergy.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(playerPickEnergy,time);
	}

	public void CreateMonsterBackParticle(float time,Transform monsterTrans){
		monsterBack= ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/shandian2",null,null);
		// Monster effects attach to the caller's transform and follow it until they return after
		// time seconds.
		monsterBack.transform.parent = monsterTrans;
		monsterBack.transform.localScale = Vector3.one;
		monsterBack.transform.localPosition = new Vector3(0f,0.75f,0f);
		monsterBack.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(monsterBack,time);
	}

	public void UIMonsterKillAdd(float time,Transform monsterTrans){
		UiMonsterKillAdd= ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/addMonster",null,null);
		UiMonsterKillAdd.transform.parent = monsterTrans;
		UiMonsterKillAdd.transform.localScale = Vector3.one;
		// This offset is in the given transform's local units, so its on-screen size depends on
		// that parent's scale.
		UiMonsterKillAdd.transform.localPosition = new Vector3(172.7f,178.4f,0f);
		UiMonsterKillAdd.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(UiMonsterKillAdd,time);
	}
	
	public void CreateMonsterDieFrontParticle(float time,Transform monsterTrans){
		monsterDieFront= ObjectPool.DefaultObjectPool.GetObjectFromPool("particles/xiaoguaisiwang",null,null);
		monsterDieFront.transform.parent = monsterTrans;
		monsterDieFront.transform.localScale = Vector3.one;
		monsterDieFront.transform.localPosition = new Vector3(0f,0.75f,0f);
		monsterDieFront.transform.localRotation = Quaternion.identity;
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(monsterDieFront,time);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
