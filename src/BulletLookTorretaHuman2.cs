/*
 * Once the terrain's z reaches distance, spawns Enemyinstance a single time and starts a loop
 * firing PrefabDispro every _time seconds at random Enemyone targets. When the z reaches
 * distanceDestroy, allobject is destroyed.
 */
using UnityEngine;
using System.Collections;

public class BulletLookTorretaHuman2 : MonoBehaviour {
	Transform _target;
	GameObject[] _targets;

	public float aceleracion;
	public float _time;
	public bool Once = true; 
	public GameObject PrefabDispro;
	public bool dispara = true;
	public Transform terrain;
	public GameObject Enemyinstance;
	GameObject PLayer;

	public float distance;
	public float distanceDestroy;
	public GameObject allobject;


public void FixedUpdate(){

		if(terrain.position.z <= distance)
		{
			if(Once)	
			{
		PLayer = GameObject.FindWithTag("Player");
			Instantiate(Enemyinstance, transform.position, transform.rotation);				
			Once=false;
		Invoke ("Shoot",0.5f);
			}
		}
		// This check sits outside the Once block, so it runs on each physics step whether or not
		// firing has started.
		if(terrain.position.z <= distanceDestroy)
		{
			Destroy(allobject);
}
	}


	
	 public void Shoot(){
		if(dispara==true){
			BalaOnline();
			dispara=false;
			StartCoroutine(otro());
			}

	}
	
	
	public IEnumerator  otro(){
		
		dispara=true;
		
		yield return new WaitForSeconds(_time);				
		
		Shoot();
	}
	
	 public void BalaOnline(){
		
		_targets = GameObject.FindGameObjectsWithTag("Enemyone");
		// Skips a shot when no Enemyone objects exist; Shoot still restarts otro, so firing
		// continues later.
		if(_targets.Length == 0) return;
		_target = _targets [Random.Range(0, _targets.Length)].transform;
		
		GameObject go = (GameObject)Instantiate(PrefabDispro, transform.position, transform.rotation);		
		
		Vector3 targetPosition = _target.position;
		go.transform.LookAt(targetPosition);
		go.rigidbody.transform.LookAt(targetPosition);		
		go.rigidbody.AddRelativeForce(new Vector3 (0, 0, aceleracion), ForceMode.Impulse);
		}

	
	
}
