/*
 * A projectile that, when its trigger touches a Plant2-tagged object, leaves an Explocionplanta
 * copy at that spot and destroys both objects. Otherwise it destroys itself timeOut seconds after
 * Start, 4 by default.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MisillookPlant2 : MonoBehaviour
{
	public GameObject Explocionplanta;
	private Transform myTransfrom;
	public int timeOut;
	public virtual void Start()
	{
		myTransfrom = transform;
		Invoke("DestroyNow", timeOut);
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "Plant2")
		{
			Instantiate(Explocionplanta, otherObject.transform.position, Quaternion.identity);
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

	public MisillookPlant2()
	{
		timeOut = 4;
	}
}
