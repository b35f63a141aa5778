/*
 * Switches the display to 1280 by 768 full screen on start.
 */
using System;
using UnityEngine;

[Serializable]
public class ResolucionPantalla : MonoBehaviour
{
    public virtual void Start()
    {
        Screen.SetResolution(1280, 768, true);
    }
}
