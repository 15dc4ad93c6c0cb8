/*
 * Serializable enumeration of seven modes, numbered from zero in declaration order.
 */
using System;
using UnityEngine;
[Serializable]
public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA,
}
