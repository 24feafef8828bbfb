/*
 * Moves nothing itself. The object is removed once timeOut seconds pass, as scheduled in Start, or
 * when it touches a Player-tagged collider.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MisillookEnemies : MonoBehaviour
{
	private Transform myTransfrom;
	public int timeOut;
	public virtual void Start()
	{
		myTransfrom = transform;
		Invoke("DestroyNow", timeOut);
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "Player")
			Destroy(gameObject);
	}

	public virtual void DestroyNow()
	{
		DestroyObject(gameObject);
	}

	public virtual void Main()
	{
	}

	public MisillookEnemies()
	{
		timeOut = 4;
	}
}
