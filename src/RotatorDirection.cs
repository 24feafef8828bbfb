/*
 * Spins its object every frame about the Direction vector in local space, with each component
 * scaled by rotateSpeed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class RotatorDirection : MonoBehaviour
{
    public int rotateSpeed = 20;

    public Vector3 Direction;

    private Transform myTrans;

    public virtual void Awake()
    {
        this.myTrans = this.transform;
    }

    public virtual void Update()
    {
        this.myTrans.Rotate(this.Direction*Time.deltaTime*this.rotateSpeed);
    }

    public virtual void Main()
    {
    }
}
