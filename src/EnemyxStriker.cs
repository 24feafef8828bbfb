/*
 * Recycles one enemy. It is placed at a random x in [-0.62, 0.62], at y -1 and z 2.5, with a
 * random speed and full health, then travels toward negative z while play runs. Reaching z -0.85
 * or losing all health reruns SetPositionAndSpeed, which hides the trails object for one second
 * after each respawn.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyxStriker : MonoBehaviour {

	public float MinSpeed=0;
	public float MaxSpeed=0;

	private float currentSpeed;
	private float x;
	private float y;
	private float z;	
	private Transform myTransfrom;
		
	
	public float damage=1;
	public int MyLive;
	public int MaxLive;
	public GameObject ExplosionPrefab;
	public bool _nomove=false;
	public bool _once=true;
	public GameObject trials;
	public scoreBoard theScoreBoard;

	
	public virtual void Start () {
		theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		myTransfrom = transform;
		StartCoroutine_Auto(SetPositionAndSpeed());
	}
	
	public virtual void  Update (){		
		
							
		if(Playerscript.Score>=0 && !Pulselectro.electrostop){
		_once=true;	
		if (_nomove==true){		
			return;
		}
				
		
		float amountToMove = currentSpeed * Time.deltaTime;
     		
		myTransfrom.Translate(-Vector3.forward * amountToMove, Space.World);        	
		} 
		else 
		{
		if (_once==true){
		live(100);
		_once=false;
		}
		}
		
		// The code before the first yield runs inside StartCoroutine_Auto, so the position is
		// reset at once and this test fails next frame instead of starting a second respawn.
		if(myTransfrom.position.z<=-0.85f){
		trials.SetActiveRecursively(false);	
		StartCoroutine_Auto(SetPositionAndSpeed());
		}
			
	}
	public virtual IEnumerator SetPositionAndSpeed (){
	trials.SetActiveRecursively(false);	
		
		currentSpeed = Random.Range(MinSpeed,MaxSpeed);
		
		
		x = Random.Range(-0.62f,0.62f);	
		y = -1f;
		z = 2.5f;
		MyLive=MaxLive;
		
		myTransfrom.position = new Vector3(x,y,z);

		_nomove=false;
		yield return new WaitForSeconds(1f);
		trials.SetActiveRecursively(true);	
	}
	
	public virtual void  live ( int  damage ){
	MyLive=MyLive-damage;
 		if (MyLive<=0){
	 	Instantiate(ExplosionPrefab, transform.position, transform.rotation);
	   	trials.SetActiveRecursively(false);	
		StartCoroutine_Auto(SetPositionAndSpeed());
	 	}
	}
	
	
	public virtual void  NoMove ( ){
	_nomove=true;	
	}
}
