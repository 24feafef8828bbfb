/*
 * Runs the same timed firing loop as BulletLook, aiming PrefabDispro at a random Player-tagged
 * object every _time seconds. InstantiateSpace spawns Instance at this object's position and
 * rotation.
 */
using UnityEngine;
using System.Collections;

public class BulletLookAnimation : MonoBehaviour {
	Transform _target;
	GameObject[] _targets;

	public float aceleracion;
	public float _time;
	public GameObject PrefabDispro;
	public bool dispara = true;
	public GameObject Instance;


	// Use this for initialization
	
	public void Start() {

		Shoot();	
}
	
	 public void Shoot(){
		if(dispara==true){
			if(Pulselectro.electrostop == false)
				BalaOnline();
			dispara=false;
			StartCoroutine(otro());
			}

	}


	public IEnumerator  otro(){

		// dispara goes back to true before the wait, so the Shoot call after _time seconds passes
		// its check and the loop continues.
		dispara=true;
		
		yield return new WaitForSeconds(_time);				
		
		Shoot();
	}
	 public void BalaOnline(){

		_targets = GameObject.FindGameObjectsWithTag("Player");
		// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
		// Length minus one.
		_target = _targets [Random.Range(0, _targets.Length)].transform;
		
		GameObject go = (GameObject)Instantiate(PrefabDispro, transform.position, transform.rotation);		
		
		Vector3 targetPosition = _target.position;
		go.transform.LookAt(targetPosition);
		go.rigidbody.transform.LookAt(targetPosition);		
		go.rigidbody.AddRelativeForce(new Vector3 (0, 0, aceleracion), ForceMode.Impulse);
		}


	public void InstantiateSpace(){
		Instantiate(Instance, transform.position, transform.rotation);
	}
	
}
