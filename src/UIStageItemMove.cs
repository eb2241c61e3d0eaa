/*
 * Drives a horizontally paged list: a mouse drag, or nextPage and prevPage called from the side
 * buttons, changes the shared page index in Globe, and each frame the list panel slides toward
 * that page while the child in focus and its neighbour are scaled between 1 and 2. A drag is
 * picked up only while dragSwitch is true, and isOnDrag is static so other scripts can cancel a
 * drag. Every page change posts UI_REFRESH_TEAMPANEL. Globe.ListPanel, list_offset and list_count
 * must be set before Update runs, and this transform's children must be in page order.
 */
using UnityEngine;

/// <summary>
/// 该脚本的使用前提:所拖拽的UIPanel下的物体count应该大于等于3(此脚本为左右滑动而设计的)
/// </summary>
public class UIStageItemMove : MonoBehaviour {

    //构建一个开关，为了在角色与图鉴界面做区分判定滑动的触发条件（鼠标下压的上个点与松手点）
    public static bool dragSwitch = false;

    private const float dragSpeed = 0.5f;	//物体拖拽速度 
	private const float dragWidth = 0.2f;	//拖拽后的切换页面的判断位移标准
	public static bool isOnDrag = false;	//判断是否被拖动
	private float deltaX; 					//两次拖拽的位移
	private float dragStartX;				//当前拖拽X轴的开始坐标
	private float proportionX;				//移动比例
	private const float maxScale = 2f;		//最大放大值

	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Stops at list_count - 1, so at the last page nothing changes and nothing is posted.
	/// </summary>
	public void nextPage()
    {
		if(Globe.list_currentIndex < Globe.list_count - 1)
        {
			Globe.list_currentIndex ++;
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_REFRESH_TEAMPANEL);
		}
	}

	/// <summary>
	/// Stops at index 0, so at the first page nothing changes and nothing is posted.
	/// </summary>
	public void prevPage()
    {
		if(Globe.list_currentIndex > 0)
        {
			Globe.list_currentIndex --;
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_REFRESH_TEAMPANEL);
		}
	}
	
	/// <summary>
	/// 鼠标抬起，是否应该翻页
	/// </summary>
	/// <param name="dragEndX">鼠标抬起x</param>
	private void endDrag(float dragEndX)
    {
		isOnDrag = false;
		
		print("drag end");
		
		// A rightward drag longer than a fifth of the screen goes back a page; with a width of
		// 1000 and a start at 400, a release at 650 passes the 600 threshold, while a release at
		// 550 keeps the page.
		if(dragEndX > this.dragStartX + Screen.width * dragWidth && Globe.list_currentIndex > 0)
        {
			Globe.list_currentIndex --;
                    NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_REFRESH_TEAMPANEL);

        }
		else if(dragEndX < this.dragStartX - Screen.width * dragWidth && Globe.list_currentIndex < Globe.list_count - 1)
        {
            Debug.Log("cccc");
			// A leftward drag past the same threshold advances, unless the page is already the
			// last.
			Globe.list_currentIndex ++;
            NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_REFRESH_TEAMPANEL);
        }

        Debug.Log("dragEndX==" + dragEndX + "   dragStartX==" + dragStartX + "     Screen.width*dragWidth==" + Screen.width * dragWidth + "     " + Globe.list_currentIndex + "  " + Globe.list_count);

    }
	
	// Update is called once per frame
	void Update () {
		//拖拽，只记录第一次点击坐标，不连续记录
		if(Input.GetMouseButton(0) && !isOnDrag && dragSwitch == true) 
        {
			// Set on the first held frame, so the start x is taken once per press and not
			// overwritten while the button stays down.
			isOnDrag = true;
			this.dragStartX = Input.mousePosition.x;
			
			print("drag start");
		} 
		else if(Input.GetMouseButtonUp(0) && isOnDrag) 
        {
            endDrag(Input.mousePosition.x);
        }

		// Half a screen width of drag moves the panel one list_offset; with a width of 1000, a 250
		// px drag to the left gives half a page.
		float deltaX = ((dragStartX - Input.mousePosition.x) / (Screen.width*dragSpeed)) * Globe.list_offset;
		// A drag of exactly the switch threshold gives 1; with a width of 1000, 200 px gives 1 and
		// 100 px gives 0.5.
		proportionX = (dragStartX - Input.mousePosition.x) / (Screen.width*dragWidth);		//需要计算位移比例

		//  第一种状态模式：页面选择结束，回到页面中央，不会对两侧物体进行缩放
		//放大分离当前索引页面物体
		transform.GetChild(Globe.list_currentIndex).localScale = new Vector3(2,2,2);

		//第二种状态模式：为了解决物体放大后错过坐标中间临界点时发生的不稳定导致临界点左右一直平滑切换放大==》当拖动结束时,依据最近原则固定为其中一个物体放大
		if(isOnDrag == false)		//滑动物体结束之后的回归动画
		{
			// With no drag the target is exactly the current page, so the panel settles there.
			deltaX = 0f;

            //当前面板所聚焦的物体的放大系数
			float currentTargetMultiples = (-(Globe.list_currentIndex * Globe.list_offset) - Globe.ListPanel.transform.localPosition.x) / Globe.list_offset;
			//当前面板所聚焦的物体的放大公式
            float currentTargetProportionX = 1f - Mathf.Abs(currentTargetMultiples);
            // Panel on the page gives 2 and a full page away gives 1; halfway gives multiples 0.5
            // and a scale of 1.5.
            float currentTargetScale = 1f + 1f * currentTargetProportionX;
            currentTargetScale = constraintMinAndMax(currentTargetScale);
			//大分割线二
			transform.GetChild(Globe.list_currentIndex).localScale = new Vector3(currentTargetScale, currentTargetScale, currentTargetScale);

            //返回页面位移的过程中
            if (this.dragStartX - Input.mousePosition.x < 0 && Globe.list_currentIndex != 0)//左滑
            {
                // The neighbour takes the complementary scale, 1 + |multiples|, so the two scales
                // sum to 3 before clamping.
                float nextProportionX = 1f - currentTargetProportionX;
                float nextScale = 1f + 1f * nextProportionX;
                nextScale = constraintMinAndMax(nextScale);

                transform.GetChild(Globe.list_currentIndex - 1).localScale = new Vector3(nextScale, nextScale, nextScale);
            }
            else if (this.dragStartX - Input.mousePosition.x > 0 && Globe.list_currentIndex != Globe.list_count - 1)//右滑
            {
                float nextProportionX = 1f - currentTargetProportionX;
                float nextScale = 1f + 1f * nextProportionX;
                nextScale = constraintMinAndMax(nextScale);

                transform.GetChild(Globe.list_currentIndex + 1).localScale = new Vector3(nextScale, nextScale, nextScale);
            }
        }
		else //滑动过程，滑动的过程中内建了一个相对原点
		{
			//第二种状态模式：滑动过程中mousePosition位置与缩放比例的关系
			//以移动比例为横坐标，以放大比例为纵坐标的y=-x+2分情况

            //大分割线一
            float whenMove = Mathf.Abs(proportionX);
			// y = 2 - |x|: scale 2 at the press point, 1 once the drag reaches the switch
			// threshold.
			float currenScale = 2f + -1f * whenMove;
			currenScale = constraintMinAndMax(currenScale);
            //大分割线二
            transform.GetChild(Globe.list_currentIndex).localScale = new Vector3(currenScale,currenScale,currenScale);

			if(dragStartX - Input.mousePosition.x < 0 && Globe.list_currentIndex != 0)//左滑
            {
                // The neighbour grows as the current child shrinks; at whenMove 0.5 both are 1.5,
                // and past the threshold the neighbour's raw scale exceeds 2 and is clamped.
                float lastProportionX = 1f - whenMove;
                float lastScale = 2f + -1f * lastProportionX;
                lastScale = constraintMinAndMax(lastScale);
                //大分割线二
                transform.GetChild(Globe.list_currentIndex-1).localScale = new Vector3(lastScale,lastScale,lastScale);
            }
			else if(dragStartX - Input.mousePosition.x > 0 && Globe.list_currentIndex != Globe.list_count - 1)//右滑
            {
                float lastProportionX = 1f -  whenMove;
                float lastScale = 2f + -1f * lastProportionX;
                lastScale = constraintMinAndMax(lastScale);
                //大分割线三
                transform.GetChild(Globe.list_currentIndex+1).localScale = new Vector3(lastScale,lastScale,lastScale);
            }
		}

		// Lerp covers Time.deltaTime * 10 of the remaining gap each frame, about a sixth at 60
		// fps; placing the panel at -(index * offset) centres that page.
		Globe.ListPanel.transform.localPosition = Vector3.Lerp(Globe.ListPanel.transform.localPosition, new Vector3(-(Globe.list_currentIndex * Globe.list_offset + deltaX), Globe.ListPanel.transform.localPosition.y, Globe.ListPanel.transform.localPosition.z), Time.deltaTime * 10);

	}

	/// <summary>
	/// 将缩放值约束在1到maxScale之间
	/// </summary>
	/// <returns>约束后的缩放值</returns>
	/// <param name="scale">需要约束的缩放值</param>
		
	private float constraintMinAndMax(float scale)
    {
		// Clamps to the range 1 to 2, so 2.5 becomes 2 and 0.4 becomes 1.
		scale = Mathf.Min (scale, maxScale);
		scale = Mathf.Max (scale, 1f);

		return scale;
	}
}
