/*
 * Tracks an enemy's health, moves it along negative world z by currentSpeed each frame while play
 * runs, and reacts to hits. Each call to live flashes Bola, shifts BolaCenter one step toward
 * colorEnd and plays sonido. At zero health it explodes, sets Playerscript.activarshoot3, and
 * three seconds later tells the terrain to continue and destroys itself. Start must run first,
 * because Update and deletee use the terrain reference it finds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Enemyturret2 : MonoBehaviour {

	public float MinSpeed=0;
	public float MaxSpeed=0;

	private float currentSpeed;
	private float x;
	private float y;
	private float z;
	private float balax;
	private float balaOffset = 0.9f;
	private float savedTime;	
	private Transform myTransfrom;
		
	public float damage=1;
	public int MyLive;
	public int MaxLive;
	public GameObject ExplosionPrefab;
	public bool _nomove=false;
	public bool _once=true;
	public bool _once2=true;
	public scoreBoard theScoreBoard;
	public TerrainMove theterrain  ;
	public Color colorStart=Color.green;
	public Color colorEnd=Color.blue;
	public GameObject Bola;
	public GameObject BolaCenter;
	public float lerp;
	public AudioClip sonido;
	
	public virtual void Start () {
		theterrain = (TerrainMove) GameObject.Find("Terrain").GetComponent(typeof(TerrainMove));
		theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		myTransfrom = transform;
	}
	
	public virtual void  Update (){		
						
		// While the score is non-negative and no electro stop is active, _once is re-armed. When
		// either condition fails, live(100) is applied a single time until play resumes.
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
		
		// Once health drops to 1000 or below, theterrain.Minas is called a single time per
		// instance, guarded by _once2.
		if(MyLive<=1000&&_once2==true){
		theterrain.Minas();
		_once2=false;
		}
		
	}
	
	public virtual void  live ( int  damage ){
	MyLive=MyLive-damage;
	StartCoroutine_Auto(ChangeColor());
	ChangeColor2();
	// lerp grows by 0.01 per hit, so after 50 hits BolaCenter shows the midpoint of colorStart and
	// colorEnd; Color.Lerp clamps values past 1.
	lerp=lerp+0.01f;
	
	if(!audio.isPlaying)
		{
		audio.clip=sonido;
		audio.Play();
		}
		
		
 		if (MyLive<=0){
	 	Instantiate(ExplosionPrefab, transform.position, transform.rotation);
	 	// The object is moved far off rather than destroyed here, so it stays alive for the
	 	// delayed deletee call.
	 	transform.position=new Vector3(0,90,0);
		Playerscript.activarshoot3=true;
	 	Invoke("deletee",3);
	 	}
	}
	
	
	public virtual void  NoMove ( ){
	_nomove=true;	
	}
	
	 public virtual void  deletee ( ){
	 theterrain.continuee();
	 Destroy(gameObject); 
	}
	
	public virtual IEnumerator  ChangeColor ( ){
	  
	  
	  Bola.renderer.material.color = colorEnd;
         yield return new WaitForSeconds(.4f);
         Bola.renderer.material.color = colorStart;	  
	}
	
	public virtual void ChangeColor2 (){
	BolaCenter.renderer.material.color=Color.Lerp (colorStart, colorEnd,lerp);
	}
}
