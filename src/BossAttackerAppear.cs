/*
 * Reveals a boss attacker's hidden first child and plays its animation the first time an object
 * named PlayerNoumenon enters the trigger after each enable.
 */
using UnityEngine;

public class BossAttackerAppear : MonoBehaviour
{
	bool isPlayed=false;
	bool isfirst=true;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	/// <summary>
	/// Resetting both flags on every enable lets a pooled, reactivated instance run its reveal
	/// again.
	/// </summary>
	void OnEnable(){
		isfirst=true;
		isPlayed=false;
	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.name=="PlayerNoumenon"&&isfirst==true){
			if(isPlayed==false){
				isPlayed=true;
			}
			isfirst=false;
			Debug.Log(transform.position+"----------------------------------------------------------");
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(0).GetChild(0).GetComponent<Animation>().Play("youyu_S_suofang");

		}
	}
}
