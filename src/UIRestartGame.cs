using UnityEngine;

public class UIRestartGame : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnClick()
	{
		// The scene name must match a scene included in the build.
		Application.LoadLevel("templevel1");
	}
}
