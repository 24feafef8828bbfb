/*
 * Each frame, narrows the field of view of the Camera on this object by 2 degrees per second of
 * frame time.
 */
using System;
using UnityEngine;
[Serializable]
public class CameraZoomIn : MonoBehaviour
{
    public virtual void Update()
    {
        camera.fieldOfView = (camera.fieldOfView - (2 * Time.deltaTime));
    }
}
