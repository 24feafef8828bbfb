/*
 * Turns the object about its y axis one way for 10 seconds, then back the other way, and repeats.
 * Each Rotation method turns one step and, on the first call of its phase, schedules the opposite
 * phase.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateSpace : MonoBehaviour
{
    public float speed;
    private bool rot1;
    private bool rot2;
    
    public virtual void Start()
    {
        Rotation1();
    }
    
    public virtual void Update()
    {
        if (rot1)
        {
            Rotation1();
        }
        
        if (rot2)
        {
            Rotation2();
        }
    }
    
    public virtual void Rotation1()
    {
        transform.Rotate(0f, 10f * Time.deltaTime * speed, 0f);
        // Only the first call of a phase schedules the switch; the per-frame calls that follow
        // find rot1 already true.
        if (!rot1) Invoke("Rotation2", 10f);
        rot1 = true;
        rot2 = false;
    }
    
    public virtual void Rotation2()
    {
        transform.Rotate(0f, -10f * Time.deltaTime * speed, 0f);
        if (!rot2) Invoke("Rotation1", 10f);
        rot2 = true;
        rot1 = false;
    }
}
