/*
 * Deactivates its own GameObject timeOut seconds after Awake. If detachChildren is set, the
 * children are detached first and so stay active in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectDesactive : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public TimedObjectDesactive()
    {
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
        gameObject.active = false;
    }

    public virtual void Main()
    {
    }
}
