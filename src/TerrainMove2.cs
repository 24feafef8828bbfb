/*
 * Moves this object along its local backward axis every LateUpdate at ProjectileSpeed units per
 * second, with no stops or triggers.
 */
using System;
using UnityEngine;

[Serializable]
public class TerrainMove2 : MonoBehaviour
{
    public float ProjectileSpeed;
    private Transform myTransfrom;

    public virtual void Start()
    {
        myTransfrom = base.transform;
    }

    public virtual void LateUpdate()
    {
        float distance = ProjectileSpeed * Time.deltaTime;
        myTransfrom.Translate(-Vector3.forward * distance, Space.Self);
    }

    public virtual void Main()
    {
    }
}
