/*
 * Replays button presses recorded by OperrateService when space is pressed and the auto-play flag
 * is set. It splits the stored name and time lists, then presses the buttons two at a time with a
 * wait in between. Afterwards it clears the flag and shows an end-of-playback message.
 */
using UnityEngine;
using System.Collections;

public class CheckAutoOperrate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Stores the first save only when no value exists under that key yet.
		if (PlayerPrefs.HasKey (OperrateService.OPERRATE_FIRST_SAVE) == false) {
			OperratePrefs.SetGameSave (OperrateService.OPERRATE_FIRST_SAVE);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("space")) {
			if(ServiceFactory.SharedFactory.GetOperrateService().GetAutoState(OperrateService.CAN_AUTO_OPERRATE)){
				StartCoroutine(PlayAutoOperrate());
			}
		}
	}
	
	IEnumerator PlayAutoOperrate(){
		ServiceFactory.SharedFactory.GetOperrateService().SplitString();
		string[] buttonNameString = ServiceFactory.SharedFactory.GetOperrateService().GetButtonNameInColums ();
		string[] operrateTimeString = ServiceFactory.SharedFactory.GetOperrateService().GetOperratTimeInColums ();
			
		// Steps two at a time, so entries i and i+1 form one pair that is pressed in sequence.
		for (int i =0; i< buttonNameString.Length-1; i+=2) {

				Debug.LogError ("firstGoName===="+buttonNameString[i]);

				GameObject firstGo = GameObject.Find (buttonNameString [i]);
				MyButton firstGobtn = firstGo.GetComponent<MyButton> ();
				firstGobtn.SendMessage ();

				int nextIndex =i+1;
				if(nextIndex == buttonNameString.Length){
					Debug.LogError("超行不继续操作");
					break;
				}
				System.TimeSpan firstOpTime = System.TimeSpan.Parse(operrateTimeString[i]);  
				System.TimeSpan nextOpTime = System.TimeSpan.Parse(operrateTimeString[i+1]);  
				// The wait is the absolute gap between the pair's recorded times, capped at 2
				// seconds. For example, 00:00:01 and 00:00:05 give 4 seconds, which is clamped to
				// 2.
				System.TimeSpan interval = nextOpTime.Subtract(firstOpTime).Duration();
				float time = (float)interval.TotalSeconds;
				if(time>=2){
					time =2;
				}
				yield return new WaitForSeconds (time);

				Debug.LogError ("nextGoName===="+buttonNameString[i+1]);
				GameObject nexttGo = GameObject.Find (buttonNameString [i+1]);
				MyButton nexttGobtn = nexttGo.GetComponent<MyButton> ();
				nexttGobtn.SendMessage ();
				yield return new WaitForSeconds (1f);
		}
		// With the flag cleared, later space presses do nothing until the flag is set again.
		ServiceFactory.SharedFactory.GetOperrateService().SetAutoState(OperrateService.CAN_AUTO_OPERRATE,false);
		ConmonPop.passShowSimpleMessage(this,this.transform.position,"自动播放结束",false);
	}
}
