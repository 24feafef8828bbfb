/*
 * Area-of-effect trigger. It damages and stops enemies tagged Enemyone and destroys projectiles
 * tagged proyectilen, spawning an explosion at each.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ContactField : MonoBehaviour
{
	public Transform explosionPrefab;
	public Transform bulletexplosion;
	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if(otherObject.tag == "Enemyone")
		{
			Instantiate(explosionPrefab, otherObject.collider.transform.position, otherObject.collider.transform.rotation);
			otherObject.collider.SendMessage("NoMove", SendMessageOptions.DontRequireReceiver);
			// The enemy receives 300 damage. Both messages use DontRequireReceiver, so enemies
			// without NoMove or live are skipped without error.
			otherObject.collider.SendMessage("live", 300, SendMessageOptions.DontRequireReceiver);
		}
        if (otherObject.tag == "proyectilen")
        {
            Destroy(otherObject.gameObject);
            // Destroy only takes effect at the end of the frame, so the position read here is
            // still valid.
            Instantiate(explosionPrefab, otherObject.collider.transform.position, otherObject.collider.transform.rotation);
        }
	}
	public virtual void Main()
	{
    }
}
