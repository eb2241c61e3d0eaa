using System.IO;
using UnityEngine;

/// <summary>
/// Loads the pictures that DownLoadImage saved in the game's data folder, by their file name without extension.
/// </summary>
public class DownLoadServer
{
	/// <summary>
	/// The picture with this name, or null when none was downloaded.
	/// </summary>
	public Texture LoadImages(string imageName)
	{
		if (!Directory.Exists(Application.persistentDataPath))
		{
			return null;
		}
		foreach (string file in Directory.GetFiles(Application.persistentDataPath, imageName + ".*"))
		{
			Texture2D texture = new Texture2D(2, 2);
			texture.LoadImage(File.ReadAllBytes(file));
			texture.name = imageName;
			return texture;
		}
		return null;
	}
}
