/*
 * Declares a component that also runs in edit mode, whose Start and Update are empty.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ThermalVisionEffect : MonoBehaviour
{
    private void Start()
    {
        
    }

    private void Update()
    {
      
    }
}
