using System;
using UnityEngine;

[Serializable]
public class WaterShaderHelper : MonoBehaviour
{
    public WaterShaderHelper()
    {
    }

    public Transform lightDir = default(Transform);

    public void Update()
    {
        var v0 = renderer.material;
        v0.shader.maximumLOD = 300;
        if (lightDir)
        {
            v0.SetVector("_WorldLightDir", lightDir.forward);
        }
        else
        {
            v0.SetVector(
                "_WorldLightDir",
                new Vector3(0.7f, 0.7f, 0f));
        }
    }

    public void Main()
    {
    }
}
