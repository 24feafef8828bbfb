using System;
using UnityEngine;
[Serializable]
public class ch : MonoBehaviour
{
    public virtual void Update()
    {
        camera.fieldOfView = (camera.fieldOfView - (2 * Time.deltaTime));
    }
}
