/*
 * Acts as an energy pickup: touching the player adds energy and returns this object to the pool,
 * and ResetDatas counts one created energy.
 */
using UnityEngine;

public class EnergyCollider : PathAwareObject {
	void OnTriggerEnter(Collider other){
		if(other.name == "PlayerNoumenon") {
			Player.sharedPlayer().ingamedatamanager.addEnegy();
			ObjectPool.DefaultObjectPool.returnObjectToPool(this.gameObject);
		}
		
	}
	void Start () {
	
	}

	void Update () {
	
	}

	public override void ResetDatas () {
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().CreateEnergy();
	}

}
