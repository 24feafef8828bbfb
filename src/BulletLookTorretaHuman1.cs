/*
 * Waits for the terrain to reach z -1234.5, then once spawns Enemyinstance and stops terrain
 * movement through TerrainMove.nomove3. It starts a timed loop firing PrefabDispro at random
 * Enemyone targets, fires one MisilMuro at a metal target after 5 seconds, and resumes the terrain
 * after 15.
 */
using UnityEngine;
using System.Collections;

public class BulletLookTorretaHuman1 : MonoBehaviour {
	Transform _target;
	GameObject[] _targets;

	Transform _target2;
	GameObject[] _targets2;

	public float aceleracion;
	public float aceleracion2;
	public float _time;
	public bool Once = true; 
	public GameObject PrefabDispro;
	public GameObject MisilMuro;
	public bool dispara = true;
	public Transform terrain;
	public GameObject Enemyinstance;
	GameObject PLayer;


public void Update(){

		if(terrain.position.z <= -1234.5f)
		{
			// Once stays false after the first pass, so the setup and its Invoke calls happen a
			// single time even though the condition holds on every later frame.
			if(Once)	
			{
		PLayer = GameObject.FindWithTag("Player");
			Instantiate(Enemyinstance, transform.position, transform.rotation);	
			TerrainMove.nomove3 =false;
			Invoke("BalaMuro", 5);				
			Invoke("TerrainContinue", 15);		
			Once=false;
		Invoke ("Shoot",0.5f);
			}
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
		// With no Enemyone objects this shot is skipped, but Shoot still restarts otro, so firing
		// resumes when targets appear.
		if(_targets.Length == 0) return;
		_target = _targets [Random.Range(0, _targets.Length)].transform;
		
		GameObject go = (GameObject)Instantiate(PrefabDispro, transform.position, transform.rotation);		
		
		Vector3 targetPosition = _target.position;
		go.transform.LookAt(targetPosition);
		go.rigidbody.transform.LookAt(targetPosition);		
		go.rigidbody.AddRelativeForce(new Vector3 (0, 0, aceleracion), ForceMode.Impulse);
		}

	 public void BalaMuro(){

		_targets2 = GameObject.FindGameObjectsWithTag("metal");
		_target2 = _targets2 [Random.Range(0, _targets2.Length)].transform;
		
		// The missile is launched from the Player object found during the Update setup, five
		// seconds earlier.
		GameObject go = (GameObject)Instantiate(MisilMuro, PLayer.transform.position, PLayer.transform.rotation);		
		
		Vector3 targetPosition = _target2.position;
		go.transform.LookAt(targetPosition);
		go.rigidbody.transform.LookAt(targetPosition);		
		go.rigidbody.AddRelativeForce(new Vector3 (0, 0, aceleracion2), ForceMode.Impulse);
		}


	public void TerrainContinue(){
		
		TerrainMove.nomove3 =true;
		
	}
	
}
