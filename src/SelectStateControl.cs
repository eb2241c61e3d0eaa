using UnityEngine;

/// <summary>
/// Placeholder with empty lifecycle methods.
/// </summary>
public class SelectStateControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
