/*
 * Four edge detection modes numbered explicitly from zero through three.
 */
using System;
using UnityEngine;
[Serializable]
public enum EdgeDetectMode
{
    TriangleDepthNormals = 0,
    RobertsCrossDepthNormals = 1,
    SobelDepth = 2,
    SobelDepthThin = 3,
}
