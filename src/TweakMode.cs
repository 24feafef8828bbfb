/*
 * Serializable enum offering two tweak modes: Simple and Advanced.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public enum TweakMode
{
    Simple,
    Advanced
}
