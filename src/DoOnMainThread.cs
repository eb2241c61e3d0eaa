using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs on the main thread the work that callbacks from other threads queue here, once a frame.
/// </summary>
public class DoOnMainThread : MonoBehaviour
{
	public static Queue<System.Action> ExecuteOnMainThread = new Queue<System.Action> ();

	void Update ()
	{
		while (ExecuteOnMainThread.Count > 0) {
			ExecuteOnMainThread.Dequeue () ();
		}
	}
}
