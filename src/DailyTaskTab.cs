/*
 * Switches the task panels to the daily view: Click looks up both tab objects by name and sets the
 * active state of each one's first three children.
 */
using UnityEngine;

public class DailyTaskTab : MonoBehaviour
{
    public DailyTaskTab()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Click()
    {
        // GameObject.Find skips inactive objects, so both tabs must stay active or the calls below
        // throw.
        GameObject mainTab = GameObject.Find("0-MainTaskTab");
        GameObject dailyTab = GameObject.Find("1-DailyTaskTab");

        // Children 0 and 2 share a state and child 1 takes the opposite.
        mainTab.transform.GetChild(0).gameObject.SetActive(false);
        mainTab.transform.GetChild(1).gameObject.SetActive(true);
        mainTab.transform.GetChild(2).gameObject.SetActive(false);

        dailyTab.transform.GetChild(0).gameObject.SetActive(true);
        dailyTab.transform.GetChild(1).gameObject.SetActive(false);
        dailyTab.transform.GetChild(2).gameObject.SetActive(true);
    }
}
