// Stand-in for NGUI's UIPanel (the UI library is not in the repository): keeps the clip region and its offset, and tells
// listeners when the clip offset moves.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public delegate void OnClippingMoved(UIPanel panel);

	// Center (x, y) and size (z, w) in the panel's local space; a zero size means no clipping.
	[SerializeField] Vector4 mClipRegion = Vector4.zero;
	[SerializeField] Vector2 mClipOffset = Vector2.zero;

	public event OnClippingMoved onClipMove;

	public Vector4 baseClipRegion
	{
		get { return mClipRegion; }
		set { mClipRegion = value; }
	}

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset.x == value.x && mClipOffset.y == value.y) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	public bool hasClipping
	{
		get { return mClipRegion.z > 0f && mClipRegion.w > 0f; }
	}

	// The clip region after the offset is applied.
	public Vector4 finalClipRegion
	{
		get { return new Vector4(mClipRegion.x + mClipOffset.x, mClipRegion.y + mClipOffset.y, mClipRegion.z, mClipRegion.w); }
	}

	// Whether a world point lies inside the final clip region (always, without clipping).
	public bool IsVisible(Vector3 worldPos)
	{
		if (!hasClipping) return true;
		Vector3 p = transform.InverseTransformPoint(worldPos);
		Vector4 c = finalClipRegion;
		return Mathf.Abs(p.x - c.x) <= c.z * 0.5f && Mathf.Abs(p.y - c.y) <= c.w * 0.5f;
	}
}
