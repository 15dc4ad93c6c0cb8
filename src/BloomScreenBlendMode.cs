/*
 * Serializable enumeration of two blend choices, Screen being zero and Add one.
 */
using System;
using UnityEngine;
[Serializable]
public enum BloomScreenBlendMode
{
    Screen,
    Add,
}
