using UnityEngine;

/// <summary>
/// 修改物体材质颜色A值的脚本
/// </summary>
public class MaterialColorModifier : MonoBehaviour {
	
	/// <summary>
	/// 材质组件
	/// </summary>
	private Material mat;
	
	/// <summary>
	/// 颜色变量名
	/// </summary>
	public string colorName = "_TintColor";
	
	/// <summary>
	/// 颜色A值 
	/// </summary>
	public float a = 1f;
	
	
	
	// Use this for initialization
	void Start () {
		mat = gameObject.GetComponent<Renderer>().material;
	}
	
	// Update is called once per frame
	void Update () {
	
		//应用颜色
		Color color = mat.GetColor(colorName);
		// Alpha is written every frame so an animated value of a takes effect; RGB is preserved.
		mat.SetColor(colorName,new Color(color.r,color.g,color.b,a));
	}
}
