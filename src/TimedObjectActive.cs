/*
 * After timeOut seconds from Awake, optionally detaches this object's children and activates
 * Objectac; this object itself is left as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectActive : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;
    public GameObject Objectac;

    public TimedObjectActive()
    {
        // Default of one second; a value saved in the inspector replaces it, and it is read only
        // once, in Awake.
        timeOut = 1f;
    }

    public virtual void Awake()
    {
        Invoke("DestroyNow", timeOut);
    }

    public virtual void DestroyNow()
    {
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        Objectac.active = true;
    }

    public virtual void Main()
    {
    }
}
