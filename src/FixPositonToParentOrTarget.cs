using UnityEngine;

/// <summary>
/// 设定物体在父物体或者目标物体的位置，用于高加速效果中，固定高加速开始时的坐标
/// </summary>
public class FixPositonToParentOrTarget : MonoBehaviour {
	
	/// <summary>
	/// 想要固定在得位置不在其父物体，指定位置物体
	/// </summary>
	public GameObject targent;
	
	/// <summary>
	/// 是否已经固定过位置
	/// </summary>
	private bool isFix = false;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//如果还没有为固定过位置
		if(!isFix){
			//如果是指定物体
			if(targent != null){
				//设定固定坐标为目标物体坐标
				transform.position = targent.transform.position;
			}else {
			//否则设定固定为当前父物体的坐标
				transform.position = transform.parent.position;
			}
			//为已经固定过坐标赋真
			isFix = true;
		}
	}
}
