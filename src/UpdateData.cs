/*
 * Builds in Start a dictionary from keys 1 to 6 to rising fractions, stores it under key 1 of an
 * outer table, and logs values[1] and table[1][2], 0.1 and 0.3.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpdateData : MonoBehaviour {
    // Use this for initialization 
    void Start () {
        Dictionary<int, float> values = new Dictionary<int, float>();
        values.Add(1, 0.1f);
        values.Add(2, 0.3f);
        values.Add(3, 0.5f);
        values.Add(4, 0.7f);
        values.Add(5, 0.9f);
        values.Add(6, 1.1f);
        Debug.Log(values[1]);
        Dictionary<int, Dictionary<int, float>> table = new Dictionary<int, Dictionary<int, float>>();
        // The outer table holds a reference to the same dictionary.
        table.Add(1, values);
        Debug.Log(table[1][2]);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
