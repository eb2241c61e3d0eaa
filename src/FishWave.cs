using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// 结算界面-鱼船-水面波浪变化（鱼船动画）
/// </summary>
public class FishWave : MonoBehaviour {
	
	/// <summary>
	/// 缓动器
	/// </summary>
	private Tweener tweener;
	
	/// <summary>
	/// 材质组件
	/// </summary>
	private Material mat;
	
	/// <summary>
	/// 水面波浪材质中，波浪图片贴图缩放的X方向
	/// </summary>
	public float WaveSpeedX
	{
		get{
			// Reads the "WaveSpeed" vector on the instanced material; mat must be set in Start
			// before use.
			return mat.GetVector("WaveSpeed").x;
		}
		set{
			Vector4 newVect = mat.GetVector("WaveSpeed");
			mat.SetVector("WaveSpeed",new Vector4(value,newVect.y,newVect.z,newVect.w));
		}
	}
	
	/// <summary>
	/// 水面波浪材质中，坐标筛查图片贴图缩放的X方向（最重要，图片Y方向没有变化，防止波浪过大）
	/// </summary>
	public float TilingScaleX
	{
		get{
			return mat.GetTextureScale("_CausticTex").x;
		}
		set{
			// Only X changes, Y keeps its value so waves do not grow vertically.
			Vector2 newVect = mat.GetTextureScale("_CausticTex");
			mat.SetTextureScale("_CausticTex",new Vector2(value,newVect.y));
		}
	}
	
	
	/// <summary>
	/// 缩放关键帧的变化下降时间
	/// </summary>
	public float tilingScaleXChangeTime = 2f;
	
	/// <summary>
	/// 水面波浪材质中，坐标筛查图片贴图缩放的X方向最小值
	/// </summary>
	public float minTilingScaleX = 0.5f;
	
	/// <summary>
	/// 水面波浪材质中，坐标筛查图片贴图缩放的X方向最大值
	/// </summary>
	public float maxTilingScaleX = 1f;
	
	/// <summary>
	/// 持续时间
	/// </summary>
	private float duration = 0;

	// Use this for initialization
	void Start () {
	
		mat = gameObject.GetComponent<Renderer>().material;
		// The wave starts at the minimum X tiling.
		TilingScaleX = minTilingScaleX;
	}
	
	// Update is called once per frame
	void Update () {
		
		duration += Time.deltaTime;

		//如果没有水面，则返回
		if(!gameObject.GetComponent<Renderer>())
			return;
		
		// This local mat shadows the field; both come from Renderer.material, the per-object
		// instance.
		Material mat = gameObject.GetComponent<Renderer>().material;
		
		//如果没有材质，则返回
		if(!mat)
			return;
		
		Vector4 WaveSpeed = mat.GetVector("WaveSpeed");
		float _WaveScale = mat.GetFloat("_WaveScale");
		
		float t = Time.time/20.0f;
		// Offset grows with time, e.g. Time.time 40 gives t 2, so offset is WaveSpeed × 2 ×
		// _WaveScale.
		Vector4 offset4 = WaveSpeed * (t * _WaveScale);
		// Only the fraction is kept, the texture repeating every 1, so the offset stays small.
		Vector4 offsetClamped = new Vector4(offset4.x % 1.0f, offset4.y % 1.0f, offset4.z % 1.0f, offset4.w % 1.0f);
		// Dividing by _WaveScale assumes it is nonzero.
		Vector3 scale = new Vector3 (1.0f/_WaveScale, 1.0f/_WaveScale, 1);
		mat.SetMatrix ("_WaveMatrix", Matrix4x4.TRS (new Vector3(offsetClamped.x,offsetClamped.y,0), Quaternion.identity, scale));
	}
}
