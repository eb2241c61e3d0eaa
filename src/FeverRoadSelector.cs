/*
 * Road selector that always offers exactly one next road, the fever road, with both numeric
 * arguments zero.
 */
using System.Collections.Generic;
using UnityEngine;


public class FeverRoadSelector: RoadSelector {

	public FeverRoadSelector(){
	
	}

	public override IList<RoadSelectResult> GetNextRoads()
	{
		RoadSelectResult result = new RoadSelectResult("road-vvv-fever",0,0);
		IList<RoadSelectResult> results = new List<RoadSelectResult>();
		results.Add(result);
		return results;
	}
	

}
