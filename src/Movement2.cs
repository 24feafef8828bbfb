/*
 * Moves its object in world space along Direction at Speed units per second, but only while
 * nomove2 is false on the TerrainMove that Start finds on the object named Terrain. That object
 * must be active when Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Movement2 : MonoBehaviour
{
    public float Speed;
    private Transform myTransfrom;
    public Vector3 Direction;
    public TerrainMove theterrain;
    
    public virtual void Start()
    {
        theterrain = (TerrainMove) GameObject.Find("Terrain").GetComponent(typeof(TerrainMove));
        myTransfrom = transform;
    }
    
    public virtual void Update()
    {
        if (!theterrain.nomove2)
        {
            float distance = Speed * Time.deltaTime;
            myTransfrom.Translate(Direction * distance, Space.World);
        }
    }
}
