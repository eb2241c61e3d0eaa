using UnityEngine;

public class IntegrityCheckUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Added in Start so that GetComponent in OnGUI finds it.
		gameObject.AddComponent<LevelIntegrityCheck>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(50, 50, 50, 50), "check"))
        {
            GetComponent<LevelIntegrityCheck>().CheckIntegrity();
        }
    }
}
