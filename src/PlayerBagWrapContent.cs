/*
 * Extends UIWrapContent so each recycled row is filled by PlayerPageBag.RefreshBagRow, and can
 * scroll the list by a number of rows by moving the panel and running WrapContent passes.
 */
using UnityEngine;

public class PlayerBagWrapContent : UIWrapContent
{
	PlayerPageBag myPlayerPageBag;
	UIPanel myyPanel;
	int myChildrenCount;
	protected virtual void Start ()
	{
		base.Start();
		//允许动态添加函数即onInitializeItem = OnInitializeItem;等于下面表达式【切记不能当他为一个函数，它就是一个变量！！】
		onInitializeItem = new OnInitializeItem(OnRefreshItem);
		myPlayerPageBag = GetComponent<PlayerPageBag>();
		myyPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		myChildrenCount = transform.childCount;
	}

	public void OnRefreshItem(GameObject go, int wrapIndex, int realIndex){
		myPlayerPageBag.RefreshBagRow(go,-realIndex);
	}

	//------------------面板滚动：进行表格滚动显示
	public void UiWrapWithLong(int disindex){
		// Panel position and clipOffset move by equal and opposite amounts, so the clip stays in
		// place while the content shifts by disindex rows.
		myyPanel.transform.localPosition+=new Vector3(0,disindex*itemSize,0);
		myyPanel.clipOffset+=new Vector2(0,-disindex*itemSize);
		int numWrapContent;
		// With 5 children, disindex 10 gives 1 pass and disindex 12 gives 2; an exact multiple
		// runs one pass fewer than the quotient.
		if(disindex%myChildrenCount==0){//表格内是整行数据时的面板微调，否则无法对的到正确的数据！
			numWrapContent = disindex/myChildrenCount-1;
		}
		else{
			numWrapContent = disindex/myChildrenCount;
		}
		Debug.LogError("dev test"+numWrapContent);
		for(int a=0;a<numWrapContent;a++){
			WrapContent();
		}
	}
}
