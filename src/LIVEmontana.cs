// This script keeps track of how damaged (or "live") the object is and controls what happens when the object is "dead."

using UnityEngine;

[System.Serializable]
public class LIVEmontana : MonoBehaviour {
	
	private Transform myTransfrom;
	
	//The setting and variables for the object.
	public int MyLive;
	public int MaxLive;
	public GameObject ExplosionPrefab;
	public Enemyy EnemyMedal;
	public scoreBoard theScoreBoard;


	//Function that establishes what happens when the game starts such as searching for the scripts in certain GameObjects to start with the game 
	public virtual void Start () {
		
		//Searches for the script in the Generalscripts GameObject
		theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		
		//Searches for the enemy script in the AlfaExplorer(Clone) GameObject, used to award medals.
		EnemyMedal = (Enemyy) GameObject.Find("AlfaExplorer(Clone)").GetComponent(typeof(Enemyy));
		
		myTransfrom = transform;
		
		
	}
	//End of the function that establishes what happens when the game starts (in terms of this script).
	
	
	
	//Function that restores the object's life and then destroys it.
	public virtual void  Extermination (){
	
	MyLive=MaxLive;	
	Destroy(gameObject);
	}
	
	//Function that tracks the damage that gets to the object. When the life reaches 0, the object is "dead": medals are checked, an explosion is spawned and the function above is called.
	public virtual void  live ( int  damage ){
	MyLive=MyLive-damage;
 		
		if (MyLive<=0){
		EnemyMedal.SendMessage("Medals", SendMessageOptions.RequireReceiver);
	 	Instantiate(ExplosionPrefab, transform.position, transform.rotation);
	 	Extermination();	 	
	 	}
	}
	
	//Function that determines what happens when the object collides with the player (in terms of this very object).
	public virtual void OnTriggerEnter (Collider otherObject ){
	
	if(otherObject.tag=="Player")
	{
	Instantiate(ExplosionPrefab, transform.position, transform.rotation);
	Destroy(gameObject);
	}
	
	}
}
