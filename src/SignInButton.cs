/*
 * Button that logs its own name on start and, on click, triggers the seven-day sign-in.
 */
using UnityEngine;

public class SignInButton : MonoBehaviour {

	void Start () {
        Debug.Log(base.transform.gameObject.name);
	}
	
	void Update () {       
   
    }

    void ClickThis(){
        // The SignInPageController must sit exactly three levels up, on the great-grandparent.
        this.transform.parent.parent.parent.GetComponent<SignInPageController>().SignInSevenDays();
    }
       

}
