// Stand-in for NGUI's UISlider (the UI library is not in the repository): keeps a value clamped to 0..1.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	[SerializeField] float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
