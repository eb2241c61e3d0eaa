using UnityEngine;

public class tailTest : MonoBehaviour {
	/// <summary>
	/// Created with the component, before Start runs.
	/// </summary>
	public ITailService testTail=new TailService();

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
/// <summary>
/// Holds descriptive fields as plain strings, including price and level.
/// </summary>
public class TailData
{
	public string name;
	public string id;
	public string topLevel;
	public string price;
	public string priceType;
	public string model;
	public string desc;
	public string image;
	public string skills;
}
