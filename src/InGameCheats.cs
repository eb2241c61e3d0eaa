using UnityEngine;

public class InGameCheats : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	private void cheat_0(){
		
	}
	
	private void cheat_1(){
	     
	}
}
