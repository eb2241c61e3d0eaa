/*
 * Holds a public path string and an integer version value.
 */
using UnityEngine;

public class DownLoadInfo {
	//获取需要下载的虚拟路径
	public string path;
	public int versionInfo;

	public DownLoadInfo()
	{
		
	}
}
