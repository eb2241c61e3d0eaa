using UnityEngine;

/// <summary>
/// Holds no behaviour; it exists only as a component on an object.
/// </summary>
public class InvincibleFlash : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
