/*
 * Values 1, 2 and 3; BackgroundAndForeground equals Background and Foreground combined bitwise.
 */
using System;
using UnityEngine;
[Serializable]
public enum BokehDestination
{
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3,
}
