using UnityEngine;

/// <summary>
/// Shared static paging state; every list reads the same current index and count.
/// </summary>
public class Globe {

	/// <summary>
	/// Must be assigned before UIStageItemMove.Update runs, which dereferences it every frame.
	/// </summary>
	public static GameObject ListPanel;		//点击水平方向拖拽滑动的目标物体
	public static int list_count;			//左右滑动页面的数量	
	public static int list_currentIndex;	//当前所在页面的索引, 初始化为0
	public static float list_offset;		//像素距离
	public static string list_go_name;		//相对于所在列表的位置	

    //默认屏幕数幕宽度
    public static float screenWorldWidth;
}
