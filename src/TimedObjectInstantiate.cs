/*
 * Spawns one copy of the instance prefab at this object's position and rotation timeOut seconds
 * after Awake, optionally detaching this object's children first; nothing is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectInstantiate : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;
    public GameObject instance;

    public TimedObjectInstantiate()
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
        Instantiate(instance, transform.position, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
