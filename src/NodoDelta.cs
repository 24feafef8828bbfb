/*
 * Nothing here calls either method. Extermination destroys this object, and AnimationPlayMode
 * cross-fades the main camera into its temblor clip and spawns Instance at this object's position
 * and rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class NodoDelta : MonoBehaviour
{
    public GameObject cam1;
    public GameObject Instance;
    
    public virtual void Extermination()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
    
    public virtual void AnimationPlayMode()
    {
        cam1 = GameObject.Find("Main Camera");
        cam1.animation.CrossFade("temblor");
        // Sets the Animation component's default wrap mode so that clips play once.
        cam1.animation.wrapMode = WrapMode.Once;
        UnityEngine.Object.Instantiate(Instance, transform.position, transform.rotation);
    }
}
