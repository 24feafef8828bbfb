/*
 * Spins its object about its local X axis every frame at rotateSpeed degrees per second, caching
 * the transform in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotator : MonoBehaviour
{
    public int rotateSpeed = 20;

    private Transform myTrans;

    public virtual void Awake()
    {
        this.myTrans = this.transform;
    }

    public virtual void Update()
    {
        this.myTrans.Rotate(new Vector3(Time.deltaTime*this.rotateSpeed, 0, 0));
    }

    public virtual void Main()
    {
    }
}
