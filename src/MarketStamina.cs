/*
 * Switches panels by activating StaminaMain and hiding this object's parent.
 */
using UnityEngine;

public class MarketStamina : MonoBehaviour
{
    //sign:Water/stamina
    public GameObject StaminaMain;

    void Start()
    {
    }

    void Update()
    {
    }


    public void Show()
    {
        StaminaMain.SetActive(true);
        // Deactivating the parent also hides this object and every other child under that parent.
        this.transform.parent.gameObject.SetActive(false);
    }

    void OnClick()
    {
        Show();
    }

}
