/*
 * Fires PrefabDispro at one Player-tagged object chosen in Start, but only while that target is
 * within nDistMax. FixedUpdate turns the Shoot/otro timer loop on when the target comes in range
 * and off when it leaves, using isActive to act once per crossing.
 */
using UnityEngine;
using System.Collections;

public class BulletLookTorreta : MonoBehaviour {
	Transform _target;
	GameObject[] _targets;

	public float aceleracion;
	public float _time;
	public GameObject PrefabDispro;
	public bool dispara = true;
	public bool isActive = true;
	public float nDistMax = 120;


	public void Start() {
	_targets = GameObject.FindGameObjectsWithTag("Player");
	_target = _targets [Random.Range(0, _targets.Length)].transform;
		
	}

public void FixedUpdate(){
		float distance = Vector3.Distance(_target.transform.position, transform.position);
	
		if(distance > nDistMax & !isActive)
		{
			// With dispara cleared, the Shoot that runs after otro's wait neither fires nor
			// restarts otro, ending the loop.
			dispara = false;
			isActive = true;
			
		}
		else if(distance < nDistMax & isActive)
		{
			// otro is started instead of Shoot, so the first shot comes _time seconds after the
			// target enters range.
			StartCoroutine(otro());
		
			isActive = false;
		}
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

		dispara=true;
		
		yield return new WaitForSeconds(_time);				
		
		Shoot();
	}
	 public void BalaOnline(){
		
		
		GameObject go = (GameObject)Instantiate(PrefabDispro, transform.position, transform.rotation);		
		
		Vector3 targetPosition = _target.position;
		go.transform.LookAt(targetPosition);
		go.rigidbody.transform.LookAt(targetPosition);		
		// VelocityChange adds aceleracion straight to the velocity, ignoring the projectile's
		// mass.
		go.rigidbody.AddRelativeForce(new Vector3 (0, 0, aceleracion), ForceMode.VelocityChange);
		}
	
}
