// Stand-in for NGUI's UIWidget (the UI library is not in the repository): keeps color, alpha, depth and size; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected int mDepth;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	// Higher depth draws on top within a panel.
	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public int width
	{
		get { return mWidth; }
		set { mWidth = System.Math.Max(0, value); }
	}

	public int height
	{
		get { return mHeight; }
		set { mHeight = System.Math.Max(0, value); }
	}

	// Nothing is drawn, so there is no geometry to rebuild.
	public void SetDirty()
	{
	}

	// The sprite's pixel size lives in atlas art that is not here, so the size stays as set.
	public virtual void MakePixelPerfect()
	{
	}
}
