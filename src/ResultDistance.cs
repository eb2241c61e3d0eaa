using UnityEngine;

/// <summary>
/// Placeholder for showing distance, with no behaviour yet.
/// </summary>
public class ResultDistance : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		}

		// Update is called once per frame
		void Update ()
		{

		}
}
