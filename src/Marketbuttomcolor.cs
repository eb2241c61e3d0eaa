using UnityEngine;

/// <summary>
/// This component holds no behaviour, so attaching it changes nothing.
/// </summary>
public class MarketButtomColor : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
