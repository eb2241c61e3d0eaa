/*
 * Demonstrates LitJson serialization in both directions when the component starts. A Person object
 * and arrays of strings and Persons are written with JsonMapper.ToJson, and JSON text is read back
 * with JsonMapper.ToObject as JsonData, whose fields are read by key or index and logged.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// Constructor & object. serizlize & deserialize
/// </summary>

public class LitJsonTest : MonoBehaviour {
	#region #Json将object转为value

	public void PersonToJson() {
		
		Person person = new Person();
		person.Name = "Bill";
		person.Age = 7;
		person.Birthday = new System.DateTime(2007, 7, 17);
		
		// convert a Person object to a (person presentation string) Json
		string json = JsonMapper.ToJson(person);
		Debug.Log(json);
	}

	#endregion

	#region #Json将value转为object

	public void JsonToPerson() {
		
		string json = "{'Name':'Jack','Age':10,'Birthday':'04/01/2004 00:00:00'}";
		// Each field read from the JsonData is turned into text with ToString; Age is then parsed
		// to an int, while Birthday stays a string and is not converted back to a DateTime.
		JsonData jd = JsonMapper.ToObject(json);
		int age = int.Parse(jd["Age"].ToString());
		Debug.Log(jd["Name"].ToString());
		Debug.Log(age);
		Debug.Log(jd["Birthday"].ToString());
	}

	#endregion
	#region #Json将【string】转为object

	readonly string[] numberNames = {"one", "two", "three", "four", "five"};

	public void arrayToJson() {
		string json = JsonMapper.ToJson(numberNames);
		Debug.Log(json);
		JsonData jd = JsonMapper.ToObject(json);
		// After the round trip the parsed value is an array, so this logs True and 5 for the five
		// names.
		Debug.Log(jd.IsArray+" "+jd.Count);
		for( int i = 0; i < jd.Count; i++ ) Debug.Log(jd[i]);
	}

	#endregion
	#region #Json将【Person】转为object

	public void arrayPersonToJson() {
		
		Person person = new Person();
		person.Age = 5;
		person.Name = "Mike";
		person.Birthday = new System.DateTime(2009, 2, 10);
		
		Person person2 = new Person();
		person2.Age = 9;
		person2.Name = "Tom";
		person2.Birthday = new System.DateTime(2005, 8, 8);
		
		Person person3 = new Person();
		person3.Age = 13;
		person3.Name = "Sally";
		person3.Birthday = new System.DateTime(2001, 5, 24);
		
		Person person4 = new Person();
		person4.Age = 22;
		person4.Name = "James";
		person4.Birthday = new System.DateTime(1992, 8, 14);
		
		
		Person[] list = {person, person2, person3, person4};
		
		string json = JsonMapper.ToJson(list);
		
		
		Debug.Log(json);
		
		JsonData jd = JsonMapper.ToObject(json);
		
		Debug.Log(jd.IsArray+" "+jd.Count);
		
		// Each element is a JsonData object indexed by property name; Age goes through ToString
		// and int.Parse because the indexer returns JsonData, not int.
		for( int i = 0; i < jd.Count; i++ ) {
			Debug.Log(jd[i]["Name"]+" "+jd[i]["Birthday"].ToString());
			int age = int.Parse(jd[i]["Age"].ToString());
			Debug.Log(age);
		}
	}

	#endregion

	void Start() {
		PersonToJson();
		JsonToPerson();
		arrayToJson();
		arrayPersonToJson();
	}

	void Update() {
		
	}
}
