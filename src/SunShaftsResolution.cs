/*
 * Serializable enum of three sun shafts resolution levels: Low, Normal, High.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High
}
