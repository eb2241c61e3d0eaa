using UnityEngine;

public class FollowCameraOffSet : MonoBehaviour {
	
	private Player playerScript;
	
	//当前主体与最低点的最低高度差
	private float offSet;
	
	//follwCamera脚本
	private FollowCamera followCameraScript;
	
	// true的时候才启用,去除了这个机制，以让从大路未破坏中断上这功能
	public bool isActive = true;
	
	//压缩度 越大，速度越快，压缩效果越不明显  越小相反 目前最小值为1
	public float property = 1;
	
	// Use this for initialization
	void Start () {
		playerScript = Player.sharedPlayer();
		followCameraScript = transform.GetComponent<FollowCamera>();
	}
	
	// Update is called once per frame
	void Update () {
		// Below seaHeight the adjustment stops and backward keeps its last value.
		if(playerScript.transform.localPosition.y < Player.seaHeight){
			//越界  冒出水面
			isActive = false;
		}else{
			isActive = true;
		}
		
		if(!isActive){
			return;
		}
		
		//取得当前主体与最低点位移差
		offSet = Player.seaHeight - playerScript.transform.localPosition.y;
		
		//压缩
		followCameraScript.backward = - (offSet / property);
	}
}
