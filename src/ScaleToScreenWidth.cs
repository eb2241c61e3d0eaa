/*
 * Stretches the x scale in Start by the screen aspect ratio divided by 0.5633803.
 */
using UnityEngine;

public class ScaleToScreenWidth : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		gameObject.transform.localScale = new Vector3( Screen.width * 1.0f / Screen.height / 0.5633803f, 1.0f, 1.0f );
	}
	
	void Update () 
	{
	}
}
