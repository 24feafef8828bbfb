/*
 * Once the Enemyturret on this object has MyLive at or below zero, fires one shot of PrefabDispro
 * from the Player's position toward a random Plant1-tagged object. It then activates cam1 and
 * spawns naveDerecha here.
 */
using UnityEngine;

public class BulletLookPlantas : MonoBehaviour {
	Transform _target;
	GameObject[] _targets;

	public float aceleracion;
	public GameObject PrefabDispro;
	public bool dispara = true;
	public Enemyturret enemyturrey_script;
	GameObject PLayer;
	public GameObject cam1;
public GameObject naveDerecha;
	// Use this for initialization
	public void Start () {
	enemyturrey_script = (Enemyturret)gameObject.GetComponent(typeof(Enemyturret));
	PLayer = GameObject.FindWithTag("Player");
		
	}
	
	// Update is called once per frame
	public void Update () {

		// This schedules another Shoot on every frame while MyLive stays at zero or below; the
		// dispara flag lets only the first of them fire.
		if(enemyturrey_script.MyLive <=0)Invoke("Shoot",1.5f);
		
	}

		 public void Shoot () {
		if (dispara == true) {
			BalaOnline ();
			dispara = false;
		}
	}
	 public void BalaOnline () {
		
		_targets = GameObject.FindGameObjectsWithTag ("Plant1");
		_target = _targets [Random.Range (0, _targets.Length)].transform;
		// The shot starts at the player, not at this object.
		GameObject go = (GameObject)Instantiate (PrefabDispro, PLayer.transform.position, PLayer.transform.rotation);
		
		Vector3 targetPosition = _target.position;
		go.transform.LookAt (targetPosition);
		go.rigidbody.transform.LookAt (targetPosition);
		go.rigidbody.AddRelativeForce (new Vector3 (0, 0, aceleracion), ForceMode.Impulse);

		cam1.active=true;
		Instantiate(naveDerecha,transform.position,transform.rotation);
	}
}
