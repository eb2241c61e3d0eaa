using UnityEngine;

/// <summary>
/// Class name differs from the file name TeamDetection; Unity needs them to match to add it as a
/// component.
/// </summary>
public class TEAMDECTION : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
