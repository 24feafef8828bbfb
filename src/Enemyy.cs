/*
 * Recycles an enemy between z 5 and z -0.85 at a random x and speed. It also holds the static
 * medal flags shared by every instance and by LIVEmontana, which calls Medals through SendMessage.
 * A kill runs Medals, spawns an explosion and respawns the enemy with full health; passing z -0.85
 * respawns it without a kill.
 */
using UnityEngine;

[System.Serializable]
public class Enemyy : MonoBehaviour {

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
	public scoreBoard theScoreBoard;
	
	//Medallas y misiones
	public static bool OneActive;
	public static bool medalOne;
	public static bool impacOne;

	public static bool DoubleActive;
	public static bool medaltwo;
	public static bool impactwo;
	
	public static bool TripleActive;
	public static bool medalthree;
	public static bool impacthree;
	
	public static bool OverActive;
	public static bool medalOver;
	public static bool impactOver;
	
	public static bool KilltacularActive;
	public static bool medalKilltacular;
	public static bool impactKilltacular;

	public static bool KilltrocityActive;
	public static bool medalKilltrocity;
	public static bool impactKilltrocity;

	public static bool KillimanjaroActive;
	public static bool medalKillimanjaro;
	public static bool impactKillimanjaro;

	public static bool KilltastropheActive;
	public static bool medalKilltastrophe;
	public static bool impactKilltastrophe;

	
	public virtual void Start () {
		theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		myTransfrom = transform;
		SetPositionAndSpeed();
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
		
		// Enemies that pass the player respawn without running Medals, so they advance no medal
		// tier.
		if(myTransfrom.position.z<=-0.85f){
		SetPositionAndSpeed();
		}
			
	}
	public virtual void SetPositionAndSpeed (){		
		
		currentSpeed = Random.Range(MinSpeed,MaxSpeed);
		x = Random.Range(-0.62f,0.62f);	
		y = -1;
		// Example: at speed 2, the 5.85-unit trip from z 5 to z -0.85 takes about 2.9 seconds.
		z = 5;
		MyLive=MaxLive;
		myTransfrom.position = new Vector3(x,y,z);			
		_nomove=false;
		
	}
	
	public virtual void  live ( int  damage ){		
	MyLive=MyLive-damage;

 		if (MyLive<=0){
		Medals();
	 	Instantiate(ExplosionPrefab, transform.position, transform.rotation);
	 	SetPositionAndSpeed();	 	
	 	}
	}
	
	
	public virtual void  NoMove ( ){
	_nomove=true;	
	}
	
	//Medallas y misiones
	public virtual void Medals (){
		// Each earned medal activates the next tier: medalOne activates double, medaltwo activates
		// triple, and so on up to Killtastrophe. Every step sets both the tier's Active flag and
		// its impact flag, and each check refuses once any higher medal is already true. When no
		// medal is earned and no tier is active, a kill only sets OneActive.
		if(medalOne==true && medaltwo==false && medalthree==false && medalOver==false && medalKilltacular==false && medalKilltrocity==false && medalKillimanjaro==false && medalKilltastrophe==false)
		{
		DoubleActive=true;	
		impactwo=true;
		}
		else if(medalOne==false && DoubleActive==false && TripleActive==false && OverActive==false &&KilltacularActive==false && KilltrocityActive==false && KillimanjaroActive==false && KilltastropheActive==false)
		OneActive=true;
		
		
		// Example: with medalOne and medaltwo earned and nothing higher, the first branch fails on
		// medaltwo and the else-if fails on medalOne. Only this block fires, activating the triple
		// tier.
		if(medaltwo==true && medalthree==false && medalOver==false && medalKilltacular==false && medalKilltrocity==false && medalKillimanjaro==false && medalKilltastrophe==false)
			{
			impacthree=true;	
			TripleActive=true;
			}
		
		if(medalthree==true && medalOver==false && medalKilltacular==false && medalKilltrocity==false && medalKillimanjaro==false && medalKilltastrophe==false)
			{
			impactOver=true;	
			OverActive=true;
			}
		
		if(medalOver==true && medalKilltacular==false && medalKilltrocity==false && medalKillimanjaro==false && medalKilltastrophe==false)
			{
			impactKilltacular=true;	
			KilltacularActive=true;
			}
			
		if(medalKilltacular==true && medalKilltrocity==false &&  medalKillimanjaro==false  &&  medalKilltastrophe==false)
			{
			impactKilltrocity=true;	
			KilltrocityActive=true;
			}

		if(medalKilltrocity==true && medalKillimanjaro==false &&  medalKilltastrophe==false)
			{
			impactKillimanjaro=true;	
			KillimanjaroActive=true;
			}

		if(medalKillimanjaro==true &&  medalKilltastrophe==false)
			{
			impactKilltastrophe=true;	
			KilltastropheActive=true;
			}

	}
}
