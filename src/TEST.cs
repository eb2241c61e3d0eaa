using UnityEngine;

public class TEST : MonoBehaviour
{

	// Use this for initialization
	void  Start ()
	{
		
	}
	
	// Update is called once per frame
	void  Update ()
	{
		
	}

	/// <summary>
	/// Logs a fixed message only.
	/// </summary>
	public void  haha ()
	{
		Debug.Log ("hahahahahahahahahahahahahahahahahahaha");
	}
}
