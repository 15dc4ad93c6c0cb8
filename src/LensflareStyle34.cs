/*
 * Three flare styles numbered explicitly zero to two, Ghosting the default.
 */
using System;
using UnityEngine;
[Serializable]
public enum LensflareStyle34
{
    Ghosting = 0,
    Anamorphic = 1,
    Combined = 2,
}
