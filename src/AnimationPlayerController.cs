/*
 * Plays the legacy Animation on animationGameObject when an object named PlayerNoumenon enters
 * this object's trigger. Start caches that component, so the field must be assigned by then.
 */
using UnityEngine;

public class AnimationPlayerController : MonoBehaviour {

	/// <summary>
	/// 游戏中的动画组件
	/// </summary>
	public GameObject animationGameObject;
	
	/// <summary>
	/// 当前物体挂载的animation
	/// </summary>
	private Animation animationInThisGameObject;

	void Start () {
		//获取当前挂载animation的组件，不然再访问
		animationInThisGameObject = animationGameObject.GetComponent<Animation>();
	}
	
	void OnTriggerEnter(Collider other){
		//如果即将碰撞的物体是玩家，播放指定动画
		if(other.gameObject.name == "PlayerNoumenon"){
			// Play() with no clip name plays the component's default clip.
			animationInThisGameObject.Play();
		}
	}
}
