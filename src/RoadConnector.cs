/*
 * Places a pooled road against the end of the current road and returns its Path. ConnectRoad takes
 * the named road object from the shared pool and reads the current road's u and up vectors and its
 * last path element. It then picks a rotation and position by road name. With no current road, the
 * new road goes to the origin with a fixed rotation. CorrectPath is called on the new Path only
 * after its transform has been set.
 */
using System;
using UnityEngine;

public class RoadConnector:MonoBehaviour {
    /// <summary>
    /// Per-unit vertical offsets, scaled by the new road's height: the up value for positive
    /// heights, the down value for zero or negative ones.
    /// </summary>
    public static float ROAD_OFFSET_UP_Y = 2.8f;
    public static float ROAD_OFFSET_DOWN_Y = 2.8f;

    // Use this for initialization
	void Start () {

	}

    // Update is called once per frame
    void Update () {
        
    }

    public static Path ConnectRoad(Path currentRoad, RoadSelectResult roadSelectResult) {
        GameObject roadVVVGameObject = ObjectPool.DefaultObjectPool.GetObjectFromPool(roadSelectResult.roadName);

        // The Path lives on the pooled object's first child, while the transform moved below is
        // the parent's.
        Path generatedRoad = roadVVVGameObject.transform.GetChild(0).gameObject.GetComponent<Path>();

        if (currentRoad != null) { 
            var pathFromRoad = currentRoad;
            //calculate the direction and position for the next road
            var pathLength = pathFromRoad.GetPathLength();
            Quaternion nextRotation;
            
            var v = pathFromRoad.GetV();

            var u = pathFromRoad.GetU();

            var up = pathFromRoad.GetUp();

            // Uses the current road's up as forward and u as the up hint; the plain-road branch
            // applies this rotation unchanged.
            nextRotation = Quaternion.LookRotation(up, u);

            var leftEdge = Vector3.Cross(u, up).normalized;
            var rightEdge = -leftEdge;
            // Edge point: the last path element shifted along leftEdge by road width over this
            // road's width factor, e.g. width 6 and factor 2 give a shift of 3.
            var cornerOfCurrentRoad = new Vector3(pathFromRoad.GetPathElement(pathFromRoad.GetPathLength() - 1).x, pathFromRoad.GetPathElement(pathFromRoad.GetPathLength() - 1).y, pathFromRoad.GetPathElement(pathFromRoad.GetPathLength() - 1).z) + leftEdge * RoadFollower.roadWidth / pathFromRoad.roadWidthFactor;

            if (roadSelectResult.roadName.Equals("road-xiang-right") || roadSelectResult.roadName.Equals("road-xiang-right-haigu")) {
                var centerOfCurrentRoad = new Vector3(pathFromRoad.GetPathElement(pathFromRoad.GetPathLength() - 1).x, pathFromRoad.GetPathElement(pathFromRoad.GetPathLength() - 1).y, pathFromRoad.GetPathElement(pathFromRoad.GetPathLength() - 1).z);

                // Right-turning roads face along rightEdge and are placed from the centre point
                // rather than the left edge point.
                roadVVVGameObject.transform.rotation = Quaternion.LookRotation(up, rightEdge);
                roadVVVGameObject.transform.position = centerOfCurrentRoad + rightEdge * (14.626f - RoadFollower.roadWidth / pathFromRoad.roadWidthFactor) + u.normalized * 14.5f;

            }else if (roadSelectResult.roadName.Equals("road-xiang-left")) {
                roadVVVGameObject.transform.rotation = Quaternion.LookRotation(up, leftEdge);
                roadVVVGameObject.transform.position = cornerOfCurrentRoad + leftEdge * 14.5f + u.normalized * 14.5f;

            }
            else {
                roadVVVGameObject.transform.rotation = nextRotation;
                // Example: roadPosX 1 shifts by one WIDTH_RIGHT along rightEdge, and height 2
                // lifts the road by 2 × 2.8 = 5.6 along up.
                roadVVVGameObject.transform.position = cornerOfCurrentRoad + Player.WIDTH_RIGHT * roadSelectResult.roadPosX * rightEdge + (generatedRoad.height > 0 ? ROAD_OFFSET_UP_Y : ROAD_OFFSET_DOWN_Y) * generatedRoad.height * up.normalized;
                
                // The x coordinate is then overwritten outright, with one fixed value in fever
                // mode and 0 otherwise, so the offsets above only survive in y and z.
                if (Player.sharedPlayer().isFever){
                    roadVVVGameObject.transform.position = new Vector3(4000,roadVVVGameObject.transform.position.y,roadVVVGameObject.transform.position.z);
                }else{
				roadVVVGameObject.transform.position = new Vector3(0,roadVVVGameObject.transform.position.y,roadVVVGameObject.transform.position.z);	
				}
            }

        }else {
            // First road: with no predecessor it gets a fixed orientation at the world origin.
            roadVVVGameObject.transform.rotation = Quaternion.Euler(-90.0f, 180.0f, 0);
            roadVVVGameObject.transform.position = Vector3.zero;
        }

        generatedRoad.CorrectPath();

        return generatedRoad;
    }

}
