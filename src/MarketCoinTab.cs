using UnityEngine;

public class MarketCoinTab : MonoBehaviour {

	public GameObject CoinMain;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Activates the coin panel before hiding this tab's parent; if CoinMain sits under that parent
	/// it stays hidden.
	/// </summary>
	public void Show(){
		CoinMain.SetActive (true);
		transform.parent.gameObject.SetActive (false);
	}

	void OnClick(){
		Show ();
	}
}
