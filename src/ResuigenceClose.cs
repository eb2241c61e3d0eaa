using UnityEngine;

public class ResuigenceClose : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// NGUI sends OnClick when this object is clicked. This hides the parent panel, so the object
	/// must have a parent.
	/// </summary>
	void OnClick () {
		transform.parent.gameObject.SetActive(false);
	}
}
