/*
 * Stores a path, a proportion along it and a birth local position. setBornPosition records these
 * values and calls ResetDatas, which resets a RoadFollower found in the children and moves the
 * first child to that point on the path.
 */
using UnityEngine;

public class PathAwareObject : MonoBehaviour {

	public bool activeAtStart;
	public float zProportion;
	public Path path;
	public Vector3 bornLocalPosition;
	protected float localY;


	public Path getBornPath () {
		return path;
	}

	public float getBornZProportion () {
		return zProportion;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public virtual void setBornPosition(Path _path, float _zProportion,Vector3 _bornLocalPosition) {
		path = _path;
		zProportion = _zProportion;
		bornLocalPosition = _bornLocalPosition;
		localY = bornLocalPosition.y;
		ResetDatas ();
	}

	public float GetLocalY() {
		return localY;
	}

	public virtual void ResetDatas() {
		RoadFollower rf = this.gameObject.GetComponentInChildren<RoadFollower> ();
		if(rf != null) {
			rf.Reset(true);
			rf.enabled = activeAtStart;
			rf.setPath(path);
			rf.setCurrentProportion(zProportion);
			PositionAndRotation pp = RoadFollower.getPositionByProportion(path,zProportion);
			GameObject childFollower = this.transform.GetChild(0).gameObject;
			childFollower.transform.position = pp.position;
			childFollower.transform.rotation = pp.rotation;
			// After copying the path rotation, this turns the first child 180 degrees about its
			// local up axis.
			childFollower.transform.localRotation *= Quaternion.Euler(0,180,0);
		}
	}
}
