/*
 * Explicit values 2, 3 and 4; default zero matches no member.
 */
using System;
using UnityEngine;
[Serializable]
public enum DofResolution
{
    High = 2,
    Medium = 3,
    Low = 4,
}
