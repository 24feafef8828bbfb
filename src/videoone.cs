/*
 * Plays the movie set as this object's main texture through late-bound Play, Stop and isPlaying
 * calls, and lets Escape stop it. Once it is no longer playing, it sets the static ok flag and
 * destroys this object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class videoone : MonoBehaviour
{
    static videoone()
    {
        ok = false;
    }

    public static bool ok;

    public virtual void Start()
    {
        UnityRuntimeServices.Invoke(renderer.material.mainTexture, "Play", new object[0], typeof(MonoBehaviour));
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            UnityRuntimeServices.Invoke(renderer.material.mainTexture, "Stop", new object[0], typeof(MonoBehaviour));
        }
        // A Stop issued by Escape is seen by this same frame's check, so ok is set and the object
        // removed at once.
        if (!RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(renderer.material.mainTexture, "isPlaying")))
        {
            videoone.ok = true;
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
