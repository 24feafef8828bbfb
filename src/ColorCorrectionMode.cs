/*
 * Serializable enum offering two color correction modes: Simple and Advanced.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced
}
