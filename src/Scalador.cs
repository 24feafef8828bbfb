/*
 * Each frame eases the object's uniform scale toward ScaleMag.x, reading only the x component of
 * both the current and the target scale.
 */
using System;
using UnityEngine;

[Serializable]
public class Scalador : MonoBehaviour
{
    public Vector3 ScaleMag;
    public float smoothTime;
    public float velocity;
    private Vector3 Scale;
    private float newScale;

    public Scalador()
    {
        ScaleMag = new Vector3(3f, 3f, 3f);
        smoothTime = 0.2f;
        velocity = 0.1f;
    }
    
    public virtual void Update()
    {
        Scale = transform.localScale;
        // The velocity passes by ref and carries over between frames. A smoothTime of 0.2 brings
        // the scale close to the target in about 0.2 seconds.
        newScale = Mathf.SmoothDamp(Scale.x, ScaleMag.x, ref velocity, smoothTime);
        transform.localScale = new Vector3(newScale, newScale, newScale);
    }
}
