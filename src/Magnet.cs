/*
 * Pulls a collectible toward the player's MagnetTrigger once Suck has been called. Each frame it
 * moves a fraction t of the remaining gap, scaled by frame time and by road speed relative to 25.
 * While the item is still ahead of the player, t grows as it gets closer, with distance capped at
 * 40. Once it falls more than 1 unit behind the player in the player's parent space, it switches
 * for good to a faster fixed rate. Reset clears both flags so the object can be reused.
 */
using UnityEngine;

public class Magnet : MonoBehaviour {
	public bool isSuck;
	private bool isFar;
	private GameObject magnet;
	
	public void Reset(){
		isSuck=false;	
		isFar=false;
	}
	
	void Update () {
		if(isSuck)
		{
			if(null == magnet)
			{
				// Looked up on the first pull and then cached.
				magnet = Player.sharedPlayer().gameObject.transform.FindChild("MagnetTrigger").gameObject;
			}
			float jetRatio = Player.sharedPlayer().roadFollower.speed/25f;
			if(isFar==false){
				//先判断离船是不是近了
				float maxMagnetDis = 40f;
				// E.g. 10 units away gives ratio 0.25 and sucRatio 0.75, so t = dt × 0.75 × 15 ×
				// jetRatio.
				float ratio = Vector3.Distance(transform.position,magnet.transform.position)/maxMagnetDis;
				if(ratio>1){ratio=1;}
				float sucRatio = 1-ratio;
				Vector3 localPosition = Player.sharedPlayer().transform.parent.InverseTransformPoint(transform.position);
				// The position is converted into the player's parent space so that z is measured
				// along the player's path.
				if(localPosition.z < -1){
					isFar = true ;
				}else{
					float t = Player.dt*sucRatio*15*jetRatio;
					transform.position = new Vector3(transform.position.x + (magnet.transform.position.x - transform.position.x)*t
					                                 , transform.position.y + (magnet.transform.position.y - transform.position.y)*t
					                                 , transform.position.z + (magnet.transform.position.z - transform.position.z)*t);
				}
			}else{
				//离船近了动画突然加速
				float t = Player.dt*25*jetRatio;
				transform.position = new Vector3(transform.position.x + (magnet.transform.position.x - transform.position.x)*t
				                                 , transform.position.y + (magnet.transform.position.y - transform.position.y)*t
				                                 , transform.position.z + (magnet.transform.position.z - transform.position.z)*t);
			}
		}
	}
	public void Suck()
	{
		isSuck = true;
	}
}
