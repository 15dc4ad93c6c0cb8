/*
 * Values are powers of two: 1, 2 and 4, with zero left unnamed.
 */
using System;
using UnityEngine;
[Serializable]
public enum DofBlurriness
{
    Low = 1,
    High = 2,
    VeryHigh = 4,
}
