using UnityEngine;


public class FishArrange : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        // Set in Awake so it is ready before any Start reads it.
        Globe.screenWorldWidth = Screen.width;

        ArrangeDo();
    }
    void Start()
    {

    }

    // Update is called once per fram
    void Update()
    {

    }

    private void ArrangeDo()
    {
    }
}
