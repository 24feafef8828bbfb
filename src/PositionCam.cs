/*
 * StartPosition, which nothing here calls, moves the object to a fixed point slightly behind the
 * origin on z.
 */
using System;
using UnityEngine;

[Serializable]
public class PositionCam : MonoBehaviour
{
    public virtual void StartPosition()
    {
        transform.position = new Vector3(0f, 0f, -0.77f);
    }
}
