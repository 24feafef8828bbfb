/*
 * Timed projectile that reacts only to colliders tagged Plant1. On a hit it spawns the
 * Explocionplanta prefab at the plant, removes the plant when destroy is set, then removes itself.
 * Otherwise it expires after timeOut seconds.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MisillookPlant : MonoBehaviour
{
	public GameObject Explocionplanta;
	public bool destroy;
	private Transform myTransfrom;
	public int timeOut;
	public virtual void Start()
	{
		myTransfrom = transform;
		Invoke("DestroyNow", timeOut);
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "Plant1")
		{
			Instantiate(Explocionplanta, otherObject.transform.position, Quaternion.identity);
			if (destroy)
				Destroy(otherObject.gameObject);
			Destroy(gameObject);
		}
	}

	public virtual void DestroyNow()
	{
		DestroyObject(gameObject);
	}

	public virtual void Main()
	{
	}

	public MisillookPlant()
	{
		destroy = true;
		timeOut = 4;
	}
}
