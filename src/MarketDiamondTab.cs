using UnityEngine;

public class MarketDiamondTab : MonoBehaviour {

	public GameObject DiamondMain;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Activates the diamond panel before hiding this tab's parent; if DiamondMain sits under that
	/// parent it stays hidden.
	/// </summary>
	public void Show(){
		DiamondMain.SetActive (true);
		transform.parent.gameObject.SetActive (false);
	}

	void OnClick(){
		Show ();
	}
}
