/*
 * Debug overlay. The show time button copies ObstacleManager.objectGenerationTimes and sorts it
 * slowest first, then writes the top 20 entries and the slowGenObjects names into a text area that
 * OnGUI draws on every call.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenerationTimeUI : MonoBehaviour {
    string text = "hello";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(50, 100, 50, 50), "show time"))
        {
            Debug.Log("clicked");
            List<KeyValuePair<string, float>> genList = new List<KeyValuePair<string, float>>(ObstacleManager.objectGenerationTimes);
            // Comparing next to first gives descending order, e.g. times 2, 5, 1 become 5, 2, 1.
            genList.Sort((firstPair, nextPair) =>
            {
                return nextPair.Value.CompareTo(firstPair.Value);
            }
            );

            text= string.Empty;
            // Mathf.Min stops the loop short when there are fewer than 20 entries, including none.
            for (int i = 0, max = Mathf.Min(20, genList.Count); i < max; ++i)
            {
                text += genList[i].Key + " : " + genList[i].Value + "\n";
            }

            text += "========slow gen objects:\n";
            foreach (string str in ObstacleManager.slowGenObjects)
            {
                text += str + ",";
            }
        }
		
        text = GUI.TextArea(new Rect(100, 100, 300, 900), text);
    }
}
