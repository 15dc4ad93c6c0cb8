/*
 * On start, tints the renderer's first material with beamColor, writing _Color when isSolid is set
 * and _TintColor otherwise.
 */
using System;
using UnityEngine;
[Serializable]
public class Beamlight : MonoBehaviour
{
    public Color beamColor;
    public bool isSolid = false;
    public virtual void Start()
    {
        if (this.isSolid == true)
        {
            this.renderer.materials[0].SetColor("_Color", this.beamColor);
        }
        else
        {
            this.renderer.materials[0].SetColor("_TintColor", this.beamColor);
        }
    }
}
