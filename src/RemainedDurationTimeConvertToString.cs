/*
 * Turns a countdown in seconds into a Chinese label saying when something becomes free, or that it
 * can be claimed once the countdown reaches zero.
 */
using UnityEngine;

public class RemainedDurationTimeConvertToString : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Example: 3725 falls in the hour band and gives 01小时02分后免费; 150 gives 02分30秒后免费.
	/// </summary>
	public static string ConverTargetString(int seconds  ){
		// Clamping makes negative input fall through to the claimable label.
		if (seconds < 0) {
			seconds = 0;
		}

		string target;
		if (seconds <=3*24*3600 && seconds>=2*24*3600) {
			target = "3日 后免费";
		}else 
		if (seconds <2*24*3600 && seconds>=1*24*3600) {
			target = "2日 后免费";
		}else 
		if (seconds <24*3600 && seconds>=60*60) {
			int  hours = seconds / (60*60);		
			seconds %= (60*60);
			int  minutes = seconds / 60 ;
			seconds %= 60 ;
			target = hours.ToString ("d2")+ "小时"+ minutes.ToString ("d2")+ "分后免费" ;
		}else  if (seconds <60*60 && seconds>=60) {
			seconds %= (60*60);
			int  minutes = seconds / 60 ;
			seconds %= 60 ;
			target = minutes.ToString ("d2")+ "分"+ seconds.ToString ("d2")+ "秒后免费" ;
		}else  if (seconds <60 && seconds >0) {
			seconds %= (60*60);
			seconds %= 60 ;
			target =  seconds.ToString ("d2")+"秒后免费" ;
		}else{
			target = "可领取";
		}
		return target;
	}
}
