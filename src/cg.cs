using System;
using UnityEngine;
[Serializable]
public class cg : MonoBehaviour
{
    public int timeaument;
    public cg() { timeaument = 25; }
    public virtual void Update()
    {
        camera.fieldOfView = (camera.fieldOfView + (timeaument * Time.deltaTime));
    }
}
