/*
 * Steers a projectile toward the object tagged Player. Start finds the player and schedules
 * self-destruction. Update moves it forward and turns it toward the player each frame. Touching
 * the player destroys it.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MisilPerseguidorBasic : MonoBehaviour
{
	public GameObject Player;
	private Transform myTransfrom;
	public int timeOut;
	public float drivespeed;
	public float damping;
	public virtual void Start()
	{
		// Looked up only once, so Update reads this same object's transform every frame.
		Player = GameObject.FindWithTag("Player");
		myTransfrom = transform;
		// Removes the missile after timeOut seconds, even if it never reaches the player.
		Invoke("DestroyNow", timeOut);
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.forward * Time.deltaTime * drivespeed);
		Quaternion rotation = Quaternion.LookRotation(Player.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		transform.LookAt(Player.transform);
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

	public MisilPerseguidorBasic()
	{
		timeOut = 4;
	}
}
