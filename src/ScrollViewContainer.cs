using System.Collections.Generic;

/// <summary>
/// The scroll views of the page on screen. While one of them is dragged a pressed MyButton lets go
/// without a click; the navigation empties the list whenever a page opens or closes.
/// </summary>
public class ScrollViewContainer
{
	public static List<UIScrollView> scrollViews = new List<UIScrollView>();
}
