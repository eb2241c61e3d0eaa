using UnityEngine;

public class UIReturnToMenu : MonoBehaviour 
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
		// Loads the market scene by name, so a renamed scene breaks this button.
		Application.LoadLevel("UIMarket");
	}
}
