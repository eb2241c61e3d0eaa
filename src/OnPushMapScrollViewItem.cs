/*
 * Extends a draggable scroll view item with two checks, both using panel bounds from the
 * PushMapsUiManager two levels above the scroll view. A drag is ignored once the last item lies
 * more than 0.3 units below the panel's upper edge. When activeTexiao is set, each frame shows or
 * hides this item's third child by whether it lies inside those bounds.
 */
using UnityEngine;

public class OnPushMapScrollViewItem : UIDragScrollView {

	public bool activeTexiao=true;
	PushMapsUiManager uimanager;

	Vector3 uiPanelButtom;
	Vector3 uiPanelUp;




	void OnDrag (Vector2 delta)
	{

		int length=scrollView.transform.GetChild(0).childCount;

		if(uimanager==null)
		{
			uimanager=	scrollView.transform.parent.parent.GetComponent<PushMapsUiManager>();
		}


		uiPanelUp       =uimanager.GetUipanelUp();


			// For example, with the upper edge at y 1.0, a last item at 0.5 blocks dragging, since
			// 0.8 is below 1.0.
			if(scrollView.transform.GetChild(0).GetChild(length-1).position.y+0.3f<uiPanelUp.y)
			{
				return;
			}
		
		

		if (scrollView && NGUITools.GetActive(this))
		{
			scrollView.Drag();
		}
	}


	void Update () {

		if(activeTexiao)
		SetItemsActive();

	}


	 
	public void SetItemsActive()
	{

		if(this.gameObject.name=="PushMapsNode0")
		{
			return;
		}

		if(uimanager==null)
		{
				uimanager=	scrollView.transform.parent.parent.GetComponent<PushMapsUiManager>();
		}


		uiPanelButtom   =uimanager.GetUIpanelButtom();
		uiPanelUp       =uimanager.GetUipanelUp();


		//下
		if(uiPanelButtom.y>this.transform.position.y)
		{
			this.transform.GetChild(2).gameObject.SetActive(false);
		}
		else
		{
			this.transform.GetChild(2).gameObject.SetActive(true);
		}


		//上
		if(uiPanelUp.y<this.transform.position.y)
		{
			this.transform.GetChild(2).gameObject.SetActive(false);
		}
		else
		{
			this.transform.GetChild(2).gameObject.SetActive(uiPanelButtom.y<=this.transform.position.y);
		}


	}






}
