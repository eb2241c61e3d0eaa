using UnityEngine;

/// <summary>
/// Has no behaviour; both methods are empty.
/// </summary>
public class TEAMDECTION : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
