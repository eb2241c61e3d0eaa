/*
 * Keeps trimmed copies of the non-blank entries, in their original order.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeleteStringBlank : MonoBehaviour {
	
	//移除字符串数组中的所有空白信息
	public static string[] DeleteBlank(string[] array)
	{
    	List<string> result = new List<string>();
    	for (int i = 0; i < array.Length; i++)
    	{
    	    // Whitespace-only entries are dropped and the rest are trimmed, so "  a " becomes "a".
    	    if (array[i].Trim().Length != 0)
    	    {
    	        result.Add(array[i].Trim());
    	    }
    	}
		return result.ToArray();
	}
}
