/*
 * Keeps a log of button names and their times in PlayerPrefs as two comma-terminated strings,
 * adding one entry per AddOperrate call. SplitString must run before the two column getters, since
 * they only return the arrays it caches. The class also stores flags as "True"/"False" strings and
 * chooses between two saved-game strings.
 */
using UnityEngine;

public class OperrateService : MonoBehaviour ,IoperrateService{

	private string BUTTON_NAME = "BUTTON_NAME";
	private string OPERRATE_TIME = "OPERRATE_TIME";

	public static string OPERRATE_FIRST_SAVE ="OPERRATE_FIRST_SAVE";
	public static string OPERRATE_BACK_TO_GAME_SAVE ="OPERRATE_BACK_TO_GAME_SAVE";
	public static string CAN_AUTO_OPERRATE ="CAN_AUTO_OPERRATE";

	string buttonNameString = string.Empty;
	string operrateTimeString = string.Empty;
	string[] buttonNameCloums;
	string[] operrateTimeCloums;
	
	void SaveOperrate(){
		PlayerPrefs.SetString (BUTTON_NAME, buttonNameString);
		PlayerPrefs.SetString (OPERRATE_TIME, operrateTimeString);
	}
	
	public void AddOperrate(string buttonName, string operrateTime){
		string[] operrate = GetOperrate();
		buttonNameString = operrate [0];
		// Appends with a trailing comma, e.g. "" becomes "Play,", then "Play,Back,".
		buttonNameString = buttonNameString + buttonName +",";
		operrateTimeString = operrate [1];
		operrateTimeString = operrateTimeString + operrateTime + ",";
		SaveOperrate ();
	}

	string[] GetOperrate(){
		string[] operrateData = new string[2];
		if (PlayerPrefs.HasKey (BUTTON_NAME) == false) {
			operrateData[0] =string.Empty;
		} else {
			operrateData[0] = PlayerPrefs.GetString (BUTTON_NAME);
		}

		if (PlayerPrefs.HasKey (OPERRATE_TIME) == false) {
			operrateData[1] =string.Empty;
		} else {
			operrateData[1] = PlayerPrefs.GetString (OPERRATE_TIME);
		}
		return operrateData;
	}

	public void ResetOperrate(){
		buttonNameString = string.Empty;
		operrateTimeString = string.Empty;
		SaveOperrate ();
	}

	public void ResetKey(){
		PlayerPrefs.DeleteKey (OPERRATE_FIRST_SAVE);
		PlayerPrefs.DeleteKey (OPERRATE_BACK_TO_GAME_SAVE);
	}


	public void SplitString(){
		string[] operrate = GetOperrate ();
		// Drops the final trailing comma, splits on commas and spaces, then removes blank entries
		// with DeleteBlank.
		string nameString = operrate[0].Substring (0, operrate[0].Length - 1);
		
		string[] names = nameString.Split (',',' ');
		names = DeleteStringBlank.DeleteBlank (names);
		buttonNameCloums = names;
		
		string timeString = operrate[1].Substring (0, operrate[1].Length - 1);
		string[] times = timeString.Split (',',' ');
		times = DeleteStringBlank.DeleteBlank (times);
		operrateTimeCloums = times;
	}

	public string[] GetButtonNameInColums(){
		return buttonNameCloums;
	}
	
	public string[] GetOperratTimeInColums(){
		return operrateTimeCloums;
	}

	public void SetAutoState(string key,bool state){
		// Stores "True" or "False", which GetAutoState reads back with bool.Parse.
		PlayerPrefs.SetString (key, state.ToString());
	}

	public bool GetAutoState(string key){
		// A missing key reads as false.
		if (PlayerPrefs.HasKey (key) == false) {
			return  false;
		}
		return bool.Parse (PlayerPrefs.GetString (key));
	}

	public string GetOperrateSave(){
		// Uses the back-to-game save whenever that key exists, otherwise the first save.
		if (PlayerPrefs.HasKey (OPERRATE_BACK_TO_GAME_SAVE) == false) {
			Debug.LogError("load first save");
			return PlayerPrefs.GetString (OPERRATE_FIRST_SAVE);
		} else {
			Debug.LogError("load back to game save");
			return PlayerPrefs.GetString (OPERRATE_BACK_TO_GAME_SAVE);
		}
	}

	public void SetOperrateSave(string key,string save){
		PlayerPrefs.SetString (key, save);
	}
}
