/*
 * Serializable enum declared separately with the same three members as State.
 */
using System;
using UnityEngine;

[Serializable]
public enum State2
{
    Playing,
    Explosion,
    Invincible
}
