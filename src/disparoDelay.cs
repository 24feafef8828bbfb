/*
 * After timestartshoot seconds (10 by default), Shoot spawns a projectile at bullitPrefab. It then
 * repeats every TimeShot seconds through the Otro coroutine.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class disparoDelay : MonoBehaviour {
	/// <summary>
	/// Static, so every disparoDelay instance shares this one flag.
	/// </summary>
	public static bool dispara=true;
	public Transform bullitPrefab;
	public Rigidbody projectile;
	public float TimeShot=0.5f;
	public float timestartshoot=10;
	
	public virtual void Start () {
		Invoke("Shoot",timestartshoot);
		dispara=true;
	}
	
	public virtual void Shoot () {
		if(dispara==true){
			// While Pulselectro.electrostop is true, no projectile spawns, but the timer loop
			// keeps running.
			if(Pulselectro.electrostop==false)
			BalaOnline();
			dispara=false;
			StartCoroutine(Otro());
		}
	}
	
	public virtual IEnumerator Otro () {
		dispara=true;
		yield return new WaitForSeconds(TimeShot);
		Shoot();
	}
	
	public virtual void BalaOnline () {
		Instantiate(projectile, bullitPrefab.position, bullitPrefab.rotation);
	}
}
