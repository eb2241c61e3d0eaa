using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Downloads the pictures at the given addresses into the game's data folder, one after the other,
/// then reports whether all of them came.
/// </summary>
public class DownLoadImage : MonoBehaviour
{
	public delegate void DownLoadAllAsseteCompeleteEvent (bool isComplete);

	public List<string> imagesDownLists = new List<string> ();
	public DownLoadAllAsseteCompeleteEvent downLoadAllAsseteCompeleteEvent;

	public void SartDownImages ()
	{
		StartCoroutine (DownImages ());
	}

	IEnumerator DownImages ()
	{
		bool isComplete = true;
		foreach (string url in imagesDownLists) {
			WWW download = new WWW (url);
			yield return download;
			if (download.error != null) {
				isComplete = false;
				break;
			}
			File.WriteAllBytes (System.IO.Path.Combine (Application.persistentDataPath, System.IO.Path.GetFileName (url)), download.bytes);
		}
		downLoadAllAsseteCompeleteEvent (isComplete);
	}
}
