/*
 * Maps this object's local x to a lane index in 3-unit bands centered on 0. The range (-1.5, 1.5]
 * gives 0, each further 3 units steps by one, and everything past ±10.5 is clamped to ±4.
 */
using UnityEngine;

public class SideWallRoadIndex : PathAwareObject {

	public int CurrrentRoadIndex;
	void Start () {
	}
	
	void Update () {
	}

    public override void ResetDatas()
    {
		float posX = this.transform.localPosition.x;

		// Each band includes its edge on the negative side, so x = -1.5 gives -1 and x = 1.5 gives
		// 0; x = 5 falls in (4.5, 7.5] and gives 2. Only NaN reaches the final error branch.
		if(posX > -1.5 && posX <= 1.5)
		{
			CurrrentRoadIndex = 0;
		}
		else if(posX <= -1.5 && posX > -4.5)
		{
			CurrrentRoadIndex = -1;
		}
		else if(posX <= -4.5 && posX > -7.5)
		{
			CurrrentRoadIndex = -2;

		}
		else if(posX <= -7.5 && posX > -10.5)
			{
				CurrrentRoadIndex = -3;		
		}
		else if(posX <= -10.5 )
		{
			CurrrentRoadIndex = -4;			
		}

		else if(posX <= 4.5 && posX > 1.5)
		{
			CurrrentRoadIndex = 1;		
		}
		else if(posX <= 7.5 && posX > 4.5)
		{
			CurrrentRoadIndex = 2;			
		}
		else if(posX <= 10.5 && posX > 7.5)
		{
			CurrrentRoadIndex = 3;			
		}
		else if(posX > 10.5)
		{
			CurrrentRoadIndex = 4;			
		}
		else
		{
			Debug.LogError("side box is out of range   .......  ");
		}
    }
}
