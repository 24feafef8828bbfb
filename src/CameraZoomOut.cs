/*
 * Each frame, widens the field of view of the Camera on this object by timeaument degrees per
 * second, 25 by default.
 */
using System;
using UnityEngine;
[Serializable]
public class CameraZoomOut : MonoBehaviour
{
    public int timeaument;
    public CameraZoomOut() { timeaument = 25; }
    public virtual void Update()
    {
        camera.fieldOfView = (camera.fieldOfView + (timeaument * Time.deltaTime));
    }
}
