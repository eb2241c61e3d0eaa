using UnityEngine;
using System.Collections;

public class GameSceneLoader : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts loading sceneGameMaster at once. This scene is replaced when the load finishes.
		StartCoroutine(GotoGameScene());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator GotoGameScene(){
		AsyncOperation async = Application.LoadLevelAsync("sceneGameMaster");
		yield return async;
	}
}
