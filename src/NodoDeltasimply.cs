/*
 * Extermination destroys this object and instance spawns Instance at its position and rotation;
 * nothing here calls either one.
 */
using System;
using UnityEngine;

[Serializable]
public class NodoDeltasimply : MonoBehaviour
{
    public GameObject Instance;
    
    public virtual void Extermination()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
    
    public virtual void instance()
    {
        UnityEngine.Object.Instantiate(Instance, transform.position, transform.rotation);
    }
}
