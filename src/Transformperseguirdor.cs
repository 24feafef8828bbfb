/*
 * Moves this object backwards along its local z axis at currentSpeed units per second every
 * Update, and destroys it timeOut seconds after Awake, one second by default.
 */
using System;
using UnityEngine;

[Serializable]
public class Transformperseguirdor : MonoBehaviour
{
    public float currentSpeed;
    public float timeOut;

    public Transformperseguirdor()
    {
        timeOut = 1f;
    }

    public virtual void Awake()
    {
        Invoke("DestroyNow", timeOut);
    }

    public virtual void Update()
    {
        float distance = currentSpeed * Time.deltaTime;
        transform.Translate(-Vector3.forward * distance, Space.Self);
    }

    public virtual void DestroyNow()
    {
        DestroyObject(gameObject);
    }

    public virtual void Main()
    {
    }
}
