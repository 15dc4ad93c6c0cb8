/*
 * Three explicit settings, Auto being zero and thus the default value.
 */
using System;
using UnityEngine;
[Serializable]
public enum HDRBloomMode
{
    Auto = 0,
    On = 1,
    Off = 2,
}
