/*
 * Serializable enum choosing mouse rotation axes: both, X only, or Y only.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public enum RotationAxes
{
    MouseXAndY,
    MouseX,
    MouseY
}
