using UnityEngine;

/// <summary>
/// 在Start或重置时，随机放置物体的随机方向和随机前后
/// </summary>
public class RandomLocationPlacer : PoolObjectBehavior {
	
	/// <summary>
	/// 最左侧的位置
	/// </summary>
	public float leftX = 0;
	
	/// <summary>
	/// 最右侧的位置
	/// </summary>
	public float rightX = 0;
	
	/// <summary>
	/// 随机的前后量
	/// </summary>
	public float randomZ = 0;
	
	
	// Use this for initialization
	void Start () {
		
		// Start applies the same random offset as a pool reset.
		Reset(null, null);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Offset is added to the current position, so each reset moves the object further from where
	/// it was.
	/// </summary>
	public override void Reset(Transform bornTransform, Transform localTransform) {
		
		//产生随机的左右量
		float randomX = Random.Range(leftX,rightX);
		//产生随机的前后量
		float randomZ = Random.Range(-this.randomZ,this.randomZ);
		//获取默认位置量
		Vector3 position = transform.position;
		Debug.LogWarning("z " + randomZ);
		//虽然左右是默认参数，但加上transform.right也让结果，不管在左还是右，都能随机
		position += transform.right*randomX + transform.forward *randomZ; 
		
		transform.position = position;
	}
	
}
