/*
 * Spawns the Landscape resource when the player enters, 20 units ahead on z at y -1. Update then
 * counts unpaused time and destroys the landscape after 5.4 seconds. The pause state is set by the
 * PauseGame and ReturnGame notifications.
 */
using UnityEngine;
using System;

public class LandscapeCreator : MonoBehaviour {
	//环境实例
	public GameObject landscape;
	
	//环境存活时间
	private float existLife;
	
	//记录存活时间的开关
	private bool existStart;
	
	//暂停开关
	private bool paues;
	//通知中心－游戏暂停开关
	private NotificationCenter pauseCenter;
	// Use this for initialization
	void Start () {
		pauseCenter = NotificationCenter.DefaultCenter;
		pauseCenter.AddObserver(this, "PauseGame");
		pauseCenter.AddObserver(this, "ReturnGame");
	}
	
	//继续
	private void ReturnGame(){
		paues = false;
	}
	
	//暂停
	private void PauseGame(){
		paues = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Time spent paused is not counted, so the lifetime is 5.4 seconds of unpaused play.
		if(existStart && !paues){
			existLife += Time.deltaTime;
			if(existLife >= 5.4f){
				Debug.Log("Destroy landscape！");
				// existLife goes back to 0 but existStart stays true.
				existLife = 0;
				//回收环境
				Destroy(landscape);
			}
		}
	}
	
	//冲了进来了
	private void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "PlayerNoumenon"){
			existStart = true;
			Debug.Log("start landscape");
			// Integer Range excludes 4, so the index is 1 to 3, and all three branches load the
			// same resource.
			int landIndex = UnityEngine.Random.Range(1,4);
			if(landIndex == 1){
				landscape = Instantiate(Resources.Load("Landscape")) as GameObject;
			}else if(landIndex == 2){
				landscape = Instantiate(Resources.Load("Landscape")) as GameObject;
			}else if(landIndex == 3){
				landscape = Instantiate(Resources.Load("Landscape")) as GameObject;
			}
			landscape.transform.position = new Vector3(transform.position.x,-1,transform.position.z + 20);
			
		}
	}
}
