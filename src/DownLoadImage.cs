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
		using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient ()) {
			foreach (string url in imagesDownLists) {
				System.Threading.Tasks.Task<byte[]> download = client.GetByteArrayAsync (url);
				while (!download.IsCompleted) {
					yield return null;
				}
				if (download.Status != System.Threading.Tasks.TaskStatus.RanToCompletion) {
					isComplete = false;
					break;
				}
				File.WriteAllBytes (System.IO.Path.Combine (Application.persistentDataPath, System.IO.Path.GetFileName (url)), download.Result);
			}
		}
		downLoadAllAsseteCompeleteEvent (isComplete);
	}
}
