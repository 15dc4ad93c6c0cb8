/*
 * Two explicit values, Screen zero and Add one, Screen the default.
 */
using System;
using UnityEngine;
[Serializable]
public enum ShaftsScreenBlendMode
{
    Screen = 0,
    Add = 1,
}
