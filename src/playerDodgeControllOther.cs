using UnityEngine;

public class playerDodgeControllOther : MonoBehaviour {
	private Player playerScript;

	/// <summary>
	/// Static, so shared across instances.
	/// </summary>
	public static bool canXiaZuan = false;

	// Use this for initialization
	void Start () 
	{
		playerScript = Player.sharedPlayer();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnTriggerEnter(Collider other)
	{
		// Matched by object name; renaming PlayerNoumenon stops this trigger.
		if (other.gameObject.name == "PlayerNoumenon")
		{
			canXiaZuan = true;
		}

	}

}
