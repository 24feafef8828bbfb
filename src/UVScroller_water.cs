/*
 * Scrolls three texture layers of this object's material every frame, each moving vertically at
 * full rate and horizontally at its own fraction of it.
 */
using System;
using UnityEngine;

[Serializable]
public class UVScroller_water : MonoBehaviour
{
    public UVScroller_water()
    {
        scrollSpeed = 0.1f;
    }

    public float scrollSpeed;

    public void Update()
    {
        // The offset comes from total elapsed time, not per-frame deltas; for example, 10 s at
        // speed 0.1 gives 1, so _MainTex moves to (0.5, 1).
        var offset = Time.time*scrollSpeed;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(offset*0.5f, offset));
        renderer.material.SetTextureOffset("_HeightTex", new Vector2(offset/2f, offset));
        renderer.material.SetTextureOffset("_FoamTex", new Vector2(offset/4f, offset));
    }

    public void Main()
    {
    }
}
