/*
 * Serializable enum of three depth-of-field resolution levels: Low, Normal, High.
 */
using System;
using UnityEngine;

[Serializable]
public enum DofResolutionSetting
{
    Low,
    Normal,
    High
}
