/*
 * Four transfer settings numbered explicitly zero to three, None the default.
 */
using System;
using UnityEngine;
[Serializable]
public enum MovementTransferOnJump
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3,
}
