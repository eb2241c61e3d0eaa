using UnityEngine;

/// <summary>
/// Keeps an effect on a card of a scroll view playing only while the card lies inside the view's
/// clipped panel (池塘内才播放动画，池塘外不播放).
/// </summary>
public class HideTexiaoOutOfUIScoreView : MonoBehaviour
{
	public UIPanel mUiPanel;
	public GameObject gameObjNeedActive;

	void Update ()
	{
		bool inside = mUiPanel.IsVisible (transform.position);
		if (gameObjNeedActive.activeSelf != inside) {
			gameObjNeedActive.SetActive (inside);
		}
	}
}
