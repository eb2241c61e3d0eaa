/*
 * Places a pooled monster on its path when its data is reset. ResetDatas counts a created monster.
 * If a RoadFollower child exists, it resets that follower, points it at the born path and moves
 * the object to the proportion that matches the monster's advanceDistance, keeping the first
 * child's born x/y offset and lane. SetMonsterINbornPostion instead puts the object at its born
 * proportion.
 */
using UnityEngine;

public class PathAwareObjectChildForMonster : PathAwareObject {

	public string test;	
	void Start () {
	}

	void Update () {
	
	}
	
	public override void ResetDatas () {
		JinxServiceFactory.SharedRegisterInterface().GetGameStatisticsService().CreateMonster();
		RoadFollower roadFollower = gameObject.GetComponentInChildren<RoadFollower>();
		if(roadFollower != null) {
			roadFollower.Reset(true);
			roadFollower.enabled = activeAtStart;
			roadFollower.setPath(path);
			roadFollower.setCurrentProportion(zProportion);
			Monster monster = gameObject.GetComponent<Monster>();
			
			// place the monster by its advance distance along the path instead of its born proportion
			float zProportionOfNormalCharacter = roadFollower.GetZPropotionByDistance(monster.advanceDistance, path);
			// Clamped so a distance past the road's end maps to its end, e.g. 1.3 becomes 1.
			if(zProportionOfNormalCharacter > 1.0f) zProportionOfNormalCharacter = 1;
			roadFollower.setCurrentProportion(zProportionOfNormalCharacter);
			PositionAndRotation posIni = RoadFollower.getPositionByProportion(path, zProportionOfNormalCharacter);
			
			
			GameObject patternTransformObj = gameObject;
			monster.Reset();
			patternTransformObj.transform.position = posIni.position;
			
			
			patternTransformObj.transform.GetChild(0).rotation = posIni.rotation;
			patternTransformObj.transform.GetChild(0).localPosition = new Vector3(bornLocalPosition.x, bornLocalPosition.y, patternTransformObj.transform.GetChild(0).localPosition.z); // restore this game object be stick to the road x axis
			// The lane is the born x offset divided by Player.WIDTH, truncated toward zero; e.g. x
			// = 2.5 × WIDTH gives lane 2.
			patternTransformObj.transform.GetChild(0).GetComponent<BasicMovement>().currentLeftRightIndex = (int)(bornLocalPosition.x / Player.WIDTH);
			test = gameObject.GetHashCode().ToString();
		}
		
	}
	
	/// <summary>
	/// Moves the object and the follower to zProportion without resetting the follower or the
	/// child's offset and lane.
	/// </summary>
	public void SetMonsterINbornPostion() {
		PositionAndRotation posIni = RoadFollower.getPositionByProportion(path, zProportion);
		GameObject patternTransformObj = gameObject;
		patternTransformObj.transform.position = posIni.position;
		patternTransformObj.transform.GetChild(0).rotation = posIni.rotation;
		RoadFollower roadFollower = gameObject.GetComponentInChildren<RoadFollower>();
		if(roadFollower != null) {
			roadFollower.setCurrentProportion(zProportion);
		}
	}
}
