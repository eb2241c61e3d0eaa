/*
 * Sign-in page button handlers that forward to a SignInPageController found at a fixed depth above
 * this object.
 */
using UnityEngine;

public class SignInPageButton : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    void SignIn(){
        // These handlers expect the controller on the direct parent, while the check handlers
        // below look three levels up.
        transform.parent.GetComponent<SignInPageController>().SignInSevenDays();
    }


    void SignInPageHide(){
        transform.parent.GetComponent<SignInPageController>().SignInPageHide();
    }

    void SignInByDay(){
    }

    void checkInformationShow(){
        // The object's name must parse as an integer or int.Parse throws; names count from 1, so a
        // button named 3 asks for index 2.
        int index = int.Parse (this.name)-1;
        this.transform.parent.parent.parent.GetComponent<SignInPageController>().CheckPrizeInformationShow(index);
        Debug.LogError ("检查详细信息+index=" + index);
    }

    void checkInformationHide(){
        this.transform.parent.parent.parent.GetComponent<SignInPageController>().CheckPrizeInformationHide();
    }

    void checkPrizeInformationHide(){
        transform.parent.GetComponent<SignInPageController>().CheckPrizeInformationHide();
    }
}
