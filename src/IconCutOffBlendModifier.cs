using UnityEngine;

/// <summary>
/// Cuts an icon off at alpha (0 to 1): how much of it is filled, as a ball's charge or the flight energy.
/// </summary>
public class IconCutOffBlendModifier : MonoBehaviour
{
	public float alpha;
}
