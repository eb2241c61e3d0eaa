/*
 * Every frame, including in edit mode, sets _alpha on the renderer's shared material to a random
 * value from 0 to 1, which affects every object that shares that material.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class WaterSimpleAAA : MonoBehaviour
{
    
    public WaterSimpleAAA ()
    {
        
    }
    
    private void Update ()
    {
        Renderer renderer = GetComponent<Renderer>();
        if (!renderer)
            return;
        Material sharedMaterial = renderer.sharedMaterial;
        
        if (!sharedMaterial)
            return;
        
        sharedMaterial.SetFloat("_alpha", UnityEngine.Random.Range(0, 1f));
    } 
}
