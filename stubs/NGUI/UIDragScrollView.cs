// Stand-in for NGUI's UIDragScrollView (the UI library is not in the repository): passes presses on its object to the
// scroll view it belongs to.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	protected void OnEnable()
	{
		FindScrollView();
	}

	protected void Start()
	{
		FindScrollView();
	}

	void FindScrollView()
	{
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
	}

	protected void OnPress(bool pressed)
	{
		if (scrollView && NGUITools.GetActive(this)) scrollView.Press(pressed);
	}
}
