/*
 * Damages any object tagged Player on every physics step it stays inside this trigger, sending
 * ApplyDamage with 0.001 by default; objects with no such receiver are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class TurbinasBossQuita : MonoBehaviour
{
    public float damage;

	public TurbinasBossQuita()
    {
        damage = 0.001f;
    }

    public virtual void OnTriggerStay(Collider otherObject)
    {
        if (otherObject.tag == "Player")
        {
            otherObject.collider.SendMessage("ApplyDamage", this.damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}
