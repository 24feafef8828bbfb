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
        var v2 = Time.time;
        var v3 = scrollSpeed;
        var offset = v2*v3;
        var material = renderer.material;
        var v1 = new Vector2(offset*0.5f, offset*1f);
        material.SetTextureOffset("_MainTex", v1);
        var material2 = renderer.material;
        var vector = new Vector2(offset/2f, offset);
        material2.SetTextureOffset("_HeightTex", vector);
        var material3 = renderer.material;
        var v = new Vector2(offset/4f, offset*1f);
        material3.SetTextureOffset("_FoamTex", v);
    }

    public void Main()
    {
    }
}
