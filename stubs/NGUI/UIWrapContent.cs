// Stand-in for NGUI's UIWrapContent (the UI library is not in the repository): lays its children out in a row or column
// at itemSize spacing and, as the panel's clip moves, carries rows that leave one end of the view to the other end,
// telling onInitializeItem which real index each row now shows.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
	public bool cullContent = true;
	// Allowed real indices; equal values mean no limit.
	public int minIndex = 0;
	public int maxIndex = 0;
	[System.NonSerialized] public OnInitializeItem onInitializeItem;

	UIPanel mPanel;
	bool mHorizontal;
	bool mFilled;
	List<Transform> mChildren = new List<Transform>();

	// Lays the children out as a plain list; rows wrap only once the panel's clip moves.
	protected virtual void Start()
	{
		CacheScrollView();
		SortBasedOnScrollMovement();
		if (mPanel != null) mPanel.onClipMove += OnMove;
	}

	// Subclasses set onInitializeItem after base.Start(), so every row gets its first fill on the next frame.
	protected virtual void Update()
	{
		if (mFilled || onInitializeItem == null) return;
		mFilled = true;
		for (int i = 0; i < mChildren.Count; i++)
			if (mChildren[i] != null) UpdateItem(mChildren[i], i);
	}

	protected virtual void OnDestroy()
	{
		if (mPanel != null) mPanel.onClipMove -= OnMove;
	}

	protected virtual void OnMove(UIPanel panel)
	{
		WrapContent();
	}

	// A horizontal scroll view above makes a row; anything else makes a column going down.
	protected bool CacheScrollView()
	{
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		UIScrollView scroll = NGUITools.FindInParents<UIScrollView>(gameObject);
		mHorizontal = scroll != null && scroll.movement == UIScrollView.Movement.Horizontal;
		return mPanel != null;
	}

	// Orders the children by where they stand (left to right, or top to bottom; ties keep child order) and lays them out.
	public virtual void SortBasedOnScrollMovement()
	{
		List<Transform> children = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++) children.Add(transform.GetChild(i));
		mChildren.Clear();
		foreach (Transform t in children)
		{
			int at = mChildren.Count;
			while (at > 0 && Before(t, mChildren[at - 1])) at--;
			mChildren.Insert(at, t);
		}
		ResetChildPositions();
	}

	bool Before(Transform a, Transform b)
	{
		return mHorizontal ? a.localPosition.x < b.localPosition.x : a.localPosition.y > b.localPosition.y;
	}

	void ResetChildPositions()
	{
		if (onInitializeItem != null) mFilled = true;
		for (int i = 0; i < mChildren.Count; i++)
		{
			Transform t = mChildren[i];
			float z = t.localPosition.z;
			t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, z) : new Vector3(0f, -i * itemSize, z);
			UpdateItem(t, i);
		}
	}

	// Moves each child that is more than half the content's length from the clip center by the content's length, to the
	// other end, unless that would pass minIndex/maxIndex; with cullContent, children outside the clip are hidden (except
	// one being pressed, so its release still arrives).
	public virtual void WrapContent()
	{
		if (mPanel == null || !mPanel.hasClipping || mChildren.Count == 0 || itemSize <= 0) return;
		float extents = itemSize * mChildren.Count * 0.5f;
		Vector4 clip = mPanel.finalClipRegion;
		Vector3 center = transform.InverseTransformPoint(mPanel.transform.TransformPoint(new Vector3(clip.x, clip.y, 0f)));
		float visible = (mHorizontal ? clip.z : clip.w) * 0.5f + itemSize * 0.5f;
		bool limited = minIndex != maxIndex;
		for (int i = 0; i < mChildren.Count; i++)
		{
			Transform t = mChildren[i];
			if (t == null) continue;
			Vector3 pos = t.localPosition;
			float along = mHorizontal ? pos.x - center.x : pos.y - center.y;
			float shift = along < -extents ? extents * 2f : along > extents ? -extents * 2f : 0f;
			if (shift != 0f)
			{
				if (mHorizontal) pos.x += shift;
				else pos.y += shift;
				int realIndex = RealIndex(pos);
				if (!limited || (minIndex <= realIndex && realIndex <= maxIndex))
				{
					t.localPosition = pos;
					along += shift;
					UpdateItem(t, i);
				}
			}
			if (cullContent && !UICamera.IsPressed(t.gameObject)) t.gameObject.SetActive(Mathf.Abs(along) < visible);
		}
	}

	// NGUI's numbering: the position along the axis over itemSize, so a column going down counts 0, -1, -2, ...
	int RealIndex(Vector3 pos)
	{
		return Mathf.RoundToInt((mHorizontal ? pos.x : pos.y) / itemSize);
	}

	protected virtual void UpdateItem(Transform item, int index)
	{
		if (onInitializeItem != null) onInitializeItem(item.gameObject, index, RealIndex(item.localPosition));
	}
}
