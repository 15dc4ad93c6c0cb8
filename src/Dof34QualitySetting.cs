/*
 * Two explicit settings starting at 1, so default value zero is unnamed.
 */
using System;
using UnityEngine;
[Serializable]
public enum Dof34QualitySetting
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2,
}
