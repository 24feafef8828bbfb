/*
 * The game's setup script on the Generalscripts object, beside scoreBoard, which looks it up in
 * Awake. No script calls a member of it, so it has none.
 */
using System;
using UnityEngine;

[Serializable]
public class GameSetup : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
