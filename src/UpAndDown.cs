using UnityEngine;

public class UpAndDown : MonoBehaviour
{
	bool isMovingUp = false;

	float speed = 1f;
	float maxOffset = 0.3f;

	// Use this for initialization
	void  Start ()
	{
		
	}
	
	// Update is called once per frame
	void  Update ()
	{
		// Moves in world space but reverses on localPosition, so the bob stays within about
		// maxOffset of the parent's origin.
		transform.Translate (0, speed * Player.dt * Player.sharedPlayer().clockScale * (isMovingUp ? 1 : -1) , 0, Space.World);

		// Using >= at the top and < at the bottom keeps an object exactly at the limit from
		// reversing twice in one frame.
		if (transform.localPosition.y >= maxOffset)
		{
			isMovingUp = false;
		}
		else if (transform.localPosition.y < -maxOffset)
		{
			isMovingUp = true;
		}
	}
}
