using UnityEngine;

/// <summary>
/// The trigger handler does nothing, so entering it has no effect.
/// </summary>
public class AutoJumper : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	void OnTriggerEnter(Collider other)
	{
	}
}
