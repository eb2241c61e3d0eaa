/*
 * Fills rank rows in a recycled scrolling list by handing each reused row to a controller found
 * four parents up. UiWrapWithLong jumps the list toward a distant row by shifting the panel, then
 * re-running the wrap.
 */
using UnityEngine;

public class EventRankListWrapContent : UIWrapContent
{


    private EventRankPanelActiveController eventRankPanelActiveController = null;

    private UIPanel mPanel;
    private int mChildrenCount;

    protected virtual void Start()
    {
        base.Start();
        // 初始化list的item时会调用
        onInitializeItem = OnRefreshItem;
        eventRankPanelActiveController = transform.parent.parent.parent.parent.GetComponent<EventRankPanelActiveController>();




        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        mChildrenCount = this.transform.childCount;

    }


    /// <summary>
    /// The controller receives the negation of realIndex; rows stay unrefreshed if no controller
    /// was found in Start.
    /// </summary>
    public void OnRefreshItem(GameObject go, int wrapIndex, int realIndex)
    {

        if (eventRankPanelActiveController != null)
        {
            eventRankPanelActiveController.RefreshRankRow(go, -realIndex);
        }
    }

    public void UiWrapWithLong(int disindex)
    {
        // With 10 children and disindex 23, childindex is 23 - 5 = 18.
        int childindex = disindex - mChildrenCount / 2;
        // 更新panle的位置
        mPanel.transform.localPosition += new Vector3(0, childindex * itemSize, 0);
        // The clip offset moves opposite to the panel position so the clipped view stays aligned
        // with the moved panel.
        mPanel.clipOffset += new Vector2(0, -childindex * itemSize);

        // 左右移动Index个位置，达到显示正常的目的
        int index;

        // This sets the number of wrap passes: with 10 children, disindex 20 gives 1 and disindex
        // 23 gives 2.
        if (disindex % mChildrenCount == 0)
        {
            index = (disindex / mChildrenCount) - 1;
        }
        else
        {
            index = disindex / mChildrenCount;
        }

        for (int i = 0; i < index; i++)
        {

            WrapContent();

        }

    }


}
