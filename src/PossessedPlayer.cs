using UnityEngine;

/// <summary>
/// Empty behaviour with no initialization or per-frame work; attaching it changes nothing at
/// runtime.
/// </summary>
public class PossessedPlayer : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
