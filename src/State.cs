/*
 * Serializable enum of three states: Playing, Explosion and Invincible.
 */
using System;
using UnityEngine;

[Serializable]
public enum State
{
    Playing,
    Explosion,
    Invincible
}
