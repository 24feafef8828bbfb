/*
 * Serializable enum of the three ship movement modes that playaernave switches on in Update.
 */
using System;
using UnityEngine;

[Serializable]
public enum TipodeMove
{
    Haciarriva,
    Delado,
    Haciaabajo
}
