/*
 * Click restores the main view by showing children 0 and 2 of the main tab and child 1 of the
 * daily tab, and hiding the rest.
 */
using UnityEngine;

public class MainTaskTab : MonoBehaviour
{
    private GameObject controlActive;

    public MainTaskTab()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Set once in Start, so it stays null until this object first becomes active.
        controlActive = transform.parent.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Click()
    {
        // Both lookups run on every click, and both objects need at least three children.
        GameObject mainTab = GameObject.Find("0-MainTaskTab");
        GameObject dailyTab = GameObject.Find("1-DailyTaskTab");

        mainTab.transform.GetChild(0).gameObject.SetActive(true);
        mainTab.transform.GetChild(1).gameObject.SetActive(false);
        mainTab.transform.GetChild(2).gameObject.SetActive(true);

        // Each state here is the inverse of the daily tab's Click, so the two clicks just swap the
        // layouts.
        dailyTab.transform.GetChild(0).gameObject.SetActive(false);
        dailyTab.transform.GetChild(1).gameObject.SetActive(true);
        dailyTab.transform.GetChild(2).gameObject.SetActive(false);
    }
}
