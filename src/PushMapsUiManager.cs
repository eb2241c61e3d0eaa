using UnityEngine;

/// <summary>
/// The push map's scroll panel: its top and bottom edges, which the map items test their positions against.
/// </summary>
public class PushMapsUiManager : MonoBehaviour
{
	public Transform uiPanelUp;
	public Transform uiPanelButtom;

	public Vector3 GetUipanelUp ()
	{
		return uiPanelUp.position;
	}

	public Vector3 GetUIpanelButtom ()
	{
		return uiPanelButtom.position;
	}
}
