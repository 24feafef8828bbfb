/*
 * Chases one randomly chosen object tagged Enemyone. Start picks the target and schedules a timed
 * self-destruction. Update chases it, or destroys the missile once the target is gone. Hitting
 * either enemy tag deals damage, raises static counters and removes the missile.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class MisilPerseguidorEnemies : MonoBehaviour
{
	private Transform myTransfrom;
	public int timeOut;
	public float drivespeed;
	public float damping;
	private Transform _target;
	private GameObject[] _targets;
	private Vector3 pos;
	public scoreBoard theScoreBoard;
	public virtual void Start()
	{
		theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		_targets = GameObject.FindGameObjectsWithTag("Enemyone");
		// Integer Random.Range excludes its upper bound, so with 3 targets the index is 0, 1 or 2.
		// With none, _target stays null.
		if (_targets.Length > 0)
			_target = _targets[Random.Range(0, _targets.Length)].transform;
		myTransfrom = transform;
		Invoke("DestroyNow", timeOut);
	}

	public virtual void Update()
	{
		// A target destroyed after Start also fails this check, so the missile removes itself.
		if (_target)
		{
			pos = _target.position;
			transform.Translate(Vector3.forward * Time.deltaTime * drivespeed);
			Quaternion rotation = Quaternion.LookRotation(pos - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			transform.LookAt(pos);
		}
		else
		{
			DestroyNow();
		}
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.tag == "Enemyone")
		{
			// Sends 50 to any method named live on that object; a missing receiver is no error.
			otherObject.collider.SendMessage("live", 50, SendMessageOptions.DontRequireReceiver);
			AddScore();
			Destroy(gameObject);
		}

		if (otherObject.tag == "Enemytwo")
		{
			otherObject.collider.SendMessage("live", 50, SendMessageOptions.DontRequireReceiver);
			AddScore();
			Destroy(gameObject);
		}
	}

	public virtual void AddScore()
	{
		scoreBoard.kills++;
		Bullet.Sprees++;
	}

	public virtual void DestroyNow()
	{
		DestroyObject(gameObject);
	}

	public virtual void Main()
	{
	}

	public MisilPerseguidorEnemies()
	{
		timeOut = 4;
	}
}
