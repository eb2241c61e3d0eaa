/*
 * Controls the first child of this object. ShowPlayerUpgradePanel activates that child and sets
 * the static UIStageItemMove.isOnDrag flag; PlayerActiveControler toggles the child's active
 * state. Both need at least one child, because GetChild(0) throws otherwise.
 */
using UnityEngine;

public class PlayerPanelControler : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

		Debug.Log ("是不是没用了 快点删除？：" + gameObject.name);	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowPlayerUpgradePanel()
    {

        transform.GetChild(0).gameObject.SetActive(true);
        UIStageItemMove.isOnDrag = true;

    Debug.Log("没用了快删除");
    }



	public void PlayerActiveControler()
	{
		if (!transform.GetChild(0).gameObject.activeSelf) 
		{
			transform.GetChild(0).gameObject.SetActive(true);
		} 
		else 
		{
			transform.GetChild(0).gameObject.SetActive(false);
		}


	}

	

}
