/*
 * Serializable enum of three depth-of-field quality levels: Low, Medium, High.
 */
using System;
using UnityEngine;

[Serializable]
public enum DofQualitySetting
{
    Low,
    Medium,
    High
}
