/*
 * At start, logs the world position of local point (1,1,0) in the grandparent transform's space.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public void LogVector3(Vector3 vector){
		
		Debug.Log("=========================="+"x="+vector.x+" y="+vector.y+" z="+vector.z);   
    }
	 
	
	void Start () {
		LogVector3(this.transform.parent.parent.TransformPoint(new Vector3(1,1,0)));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
