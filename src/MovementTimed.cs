/*
 * Moves its object in world space along Direction at Speed units per second. timedesactive seconds
 * after Start (1 by default), the script disables itself, and in Unity a disabled behaviour gets
 * no further Update calls.
 */
using System;
using UnityEngine;

[Serializable]
public class MovementTimed : MonoBehaviour
{
    public float Speed;
    private Transform myTransfrom;
    public Vector3 Direction;
    public float timedesactive;

    public MovementTimed()
    {
        timedesactive = 1;
    }
    
    public virtual void Start()
    {
        Invoke("desactivenow", timedesactive);
        myTransfrom = transform;
    }
    
    public virtual void Update()
    {
        float distance = Speed * Time.deltaTime;
        myTransfrom.Translate(Direction * distance, Space.World);
    }
    
    public virtual void desactivenow()
    {
        enabled = false;
    }
}
