/*
 * When PlayerNoumenon enters the trigger, plays a pair of legacy animations on the parent's first
 * two children. The parent's name selects which clip pair plays.
 */
using UnityEngine;

public class QianZiAnimationController : PoolObjectBehavior {

	private Animation animL;
	private Animation animR;

	// Use this for initialization
	public override void Reset(Transform bornTransform, Transform localTransform) {
		// Caching happens on every pooled Reset, so the trigger handler depends on Reset having
		// run.
		animL = transform.parent.GetChild(0).GetComponent<Animation>();
		animR = transform.parent.GetChild(1).GetComponent<Animation>();
	}

	void Awake(){
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "PlayerNoumenon"){
			if(transform.parent.gameObject.name == "ATW_QZ_r"){
				animL.Play("ATW_Qz_r_r");
				animR.Play("ATW_Qz_r_L");
			}else{
				animL.Play("ATW_Qz_l_B");
				animR.Play("ATW_Qz_l");
			}
		}
	}
}
