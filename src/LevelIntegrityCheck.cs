/*
 * Checks level layouts and reports problems through log messages instead of exceptions.
 * CheckIntegrity goes through every ObstacleSorter, skips names containing sea or WaveContainer,
 * and checks the rest with a segment length of 116 units, or 68 for alley levels. CheckLevel
 * splits a level along z into one segment per road entry from the level manager, plus one for
 * alley levels. It reports children with empty names, z values outside the covered span and
 * segments that hold no child. CheckGuide separately checks that a guide trigger ends before the
 * switch trigger of a road-xiang start section.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelIntegrityCheck:MonoBehaviour{
	
	/// <summary>
	/// Walks up the parents and prepends each name, e.g. a child Rock under Level under Root gives
	/// Root/Level/Rock.
	/// </summary>
	string GetFullName(GameObject obj){
		string name = string.Empty;
		for (Transform t = obj.transform; t != null; t = t.parent) {
			if (name.Length > 0) {
				name = t.gameObject.name + "/" + name;
			} else {
				name = t.gameObject.name;
			}
		}
		return name;
	}
	
	void CheckLevel(GameObject level, float pathLength){		
		string levelNameForDictionary = level.name;
		// A trailing _f is dropped so that, e.g., lv_a_f uses the road entry of lv_a.
		if (level.name.EndsWith("_f")) {
			levelNameForDictionary = level.name.Substring(0,level.name.Length - 2);
		}
		
		if (!Player.sharedPlayer().levelManager.GetLevelToRoad().ContainsKey(levelNameForDictionary)) {
			Debug.LogError(level.name + " doesn't have lv obj in the scene");
			return;
		}
		IList<string> road = Player.sharedPlayer().levelManager.GetLevelToRoad() [levelNameForDictionary];
		int intervalNo = road.Count;
		if (level.name.StartsWith("lv_alley_")) {
			// Alley levels get one more segment than their road has entries.
			intervalNo ++;
		}
		
		bool[] intervalsNotEmpty = new bool[intervalNo];
		for (int i = 0; i < level.transform.childCount; i ++) {
			if (level.transform.GetChild (i).gameObject.name.Length == 0) {
				Debug.LogError ("the i " + i + " of level " + level.gameObject.name + " has empty name!");
			}
			float z = level.transform.GetChild(i).localPosition.z;
			// With 3 road entries and 116 per segment, a valid z lies in [0, 348).
			if (z < 0 || z >= intervalNo * pathLength) {
				Debug.LogError("found illegal z of " + GetFullName(level.transform.GetChild(i).gameObject) + " : " + z);
			}
			for (int interval = 0; interval < intervalNo; interval ++) {
				// Segments are half-open, so a child at z 116 marks segment 1, not segment 0.
				if (z >= interval * pathLength && z < (interval + 1) * pathLength) {
					intervalsNotEmpty[interval] = true;
				}
			}
		}
		for (int interval = 0; interval < intervalNo; interval ++) {
			if (! intervalsNotEmpty[interval]) {
				Debug.LogError ("interval " + interval + " of " + level.gameObject + " is empty!!!");
			}
		}
	}
	
	public void CheckIntegrity(){
		GameObject cleanedObj = new GameObject ("cleaned objs");
		ObstacleSorter[] levels = FindObjectsOfType<ObstacleSorter> ();
		foreach (ObstacleSorter level in levels) {
			if (level.gameObject.name.Contains ("sea")) {
				continue;
			}
			if(level.gameObject.name.Contains("WaveContainer"))
			{
				continue;
			}
			// 20 × 5.8 = 116 units per road segment.
			float pathLength = 20 * 5.8f;
			if (level.gameObject.name.Contains ("lv_alley_")) {
				pathLength = 68f;
			}
			CheckLevel (level.gameObject, pathLength);
		}
		Destroy (cleanedObj);
	}
	
	public void CheckGuide(GameObject level)
	{
		GameObject Guide;
		// The left starter is used when both starters exist.
		if(level.transform.FindChild("GameGuideAlleyStarter_L") != null){
			Guide = level.transform.FindChild("GameGuideAlleyStarter_L").gameObject;
		}else if(level.transform.FindChild("GameGuideAlleyStarter_R") != null){
			Guide = level.transform.FindChild("GameGuideAlleyStarter_R").gameObject;
		}else{
			Guide = null;
		}
		
		if (Guide != null) {
			Debug.Log(Guide.name + "  --xxxx-- "+transform.childCount+"---xxxx---"+Guide.transform.parent.name
			          );
			// Expects the trigger collider on the first child of the guide's first child.
			BoxCollider TriggerCollider = Guide.transform.GetChild(0).GetChild(0).GetComponent<BoxCollider>();
			GameObject XiangSub;
			if(level.transform.FindChild("road-xiang-start-1")!= null){
				XiangSub = level.transform.FindChild("road-xiang-start-1").gameObject;
			}else if(level.transform.FindChild("road-xiang-start-2") != null){
				XiangSub = level.transform.FindChild("road-xiang-start-2").gameObject;
			}else if(level.transform.FindChild("road-xiang-start-3") != null){
				XiangSub = level.transform.FindChild("road-xiang-start-3").gameObject;
			}else if(level.transform.FindChild("road-xiang-start-4") != null){
				XiangSub = level.transform.FindChild("road-xiang-start-4").gameObject;
			}else{
				XiangSub = null;
				Debug.Log("<color=red>Error:</color> Error ! Not Contion Xiang-Road" + level.name);
			}
			if (XiangSub != null) {
				Transform SwitchTrigger = XiangSub.transform.FindChild("SwitchTrigger");
				float TriggerZ = TriggerCollider.transform.position.z;
				// The switch trigger's start is taken as its z position minus its collider's z
				// size.
				float SwitchZ = SwitchTrigger.position.z - SwitchTrigger.GetComponent<BoxCollider>().size.z;
				// A guide trigger beyond that point is logged as nested; otherwise the level is
				// logged as passing.
				if (TriggerZ > SwitchZ) {
					Debug.Log("<color=red>Error:</color> "+level.name+" 有嵌套！");
				}else if (XiangSub != null) {
					Debug.Log("<color=green>Congratulation:</color> "+level.name+" 没嵌套！");
				}
			}
		}
	}
	
}
