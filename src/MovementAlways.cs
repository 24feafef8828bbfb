/*
 * Each frame, moves its object in world space by Direction times Speed times frame time. Direction
 * is not normalized, so its length scales the speed.
 */
using System;
using UnityEngine;

[Serializable]
public class MovementAlways : MonoBehaviour
{
    public float Speed;
    private Transform myTransfrom;
    public Vector3 Direction;
    
    public virtual void Start()
    {
        myTransfrom = transform;
    }
    
    public virtual void Update()
    {
        float distance = Speed * Time.deltaTime;
        myTransfrom.Translate(Direction * distance, Space.World);
    }
}
