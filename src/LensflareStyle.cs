/*
 * Serializable enum of three lens flare styles: Ghosting, Hollywood and Combined.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public enum LensflareStyle
{
    Ghosting,
    Hollywood,
    Combined
}
