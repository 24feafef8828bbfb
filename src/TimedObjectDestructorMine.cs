/*
 * Destroys its GameObject timeOut seconds after Awake. It first clears the buffered legacy-network
 * RPCs in group 2, so they are not replayed to clients that connect later.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectDestructorMine : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public TimedObjectDestructorMine()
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
        Network.RemoveRPCsInGroup(2);
        DestroyObject(gameObject);
    }

    public virtual void Main()
    {
    }
}
