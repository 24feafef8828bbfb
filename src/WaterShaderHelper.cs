/*
 * Every frame, caps this object's material shader at LOD 300 and passes it a world light
 * direction, taken from the assigned transform's forward axis or else a fixed diagonal.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterShaderHelper : MonoBehaviour
{
    public WaterShaderHelper()
    {
    }

    public Transform lightDir;

    public void Update()
    {
        var material = renderer.material;
        material.shader.maximumLOD = 300;
        // Unity's bool conversion treats an unassigned or destroyed transform as false, which
        // selects the fallback.
        if (lightDir)
        {
            material.SetVector("_WorldLightDir", lightDir.forward);
        }
        else
        {
            material.SetVector(
                "_WorldLightDir",
                new Vector3(0.7f, 0.7f, 0f));
        }
    }

    public void Main()
    {
    }
}
