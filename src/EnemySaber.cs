/*
 * A shielded enemy that flies in along its local -z from a random spawn point until z drops below
 * 1.2, then cycles between two phases. In the chase phase it drives toward the Player with Escudo
 * active and schedules retroy after 4 s. In the retreat phase it drives toward the "_PuntoRetorno"
 * object with Escudo off and schedules torea after 4 s, which starts the chase again. live is a
 * coroutine: with the shield up, a hit only flashes the shield and plays sonido; with it down, the
 * hit costs health, and running out sends the enemy back to spawn. Start also schedules DestroyNow
 * after timeOut, which always spawns an explosion and newEnemy before destroying the object.
 */
using UnityEngine;

[System.Serializable]
public class EnemySaber : MonoBehaviour
{
    public float MinSpeed;
    public float MaxSpeed;
    private float currentSpeed;
    public float Speedretroy;
    public float drivespeed;
    private float x;
    private float y;
    private float z;
    private float balax;
    private float balaOffset = 0.9f;

    private float savedTime;

    private Transform myTransfrom;

    public float damage = 1;
    public string localPlayerName = "SpaceShip";
    public int MyLive;
    public int MaxLive;

    public GameObject ExplosionPrefab; 

    public bool _nomove; 
    public bool _once = true; 
    public bool _once2 = true; 
    public bool _once3 = true; 
    
    public scoreBoard theScoreBoard; 
    public float timeOut = 1;
    public GameObject newEnemy;
    
    private GameObject Player;
    public float damping;
    public GameObject Escudo;
    public Color colorStart = Color.green; 
    public Color colorEnd = Color.blue;
	public GameObject puntoretorno;
	public AudioClip sonido;
	
	public bool retrocede;
	
	
    void Start () 
    {
        // Scheduled in Start, so the lifetime counts from the first frame the script runs.
        Invoke("DestroyNow", timeOut);

        theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		
		puntoretorno = GameObject.Find("_PuntoRetorno");
		
        myTransfrom = transform;

        SetPositionAndSpeed();
        Player = GameObject.FindWithTag ("Player");
        

    }

    void Update()
    {

        if(Playerscript.Score >= 0 && Pulselectro.electrostop == false){
            _once = true;
            if (this._nomove)
        return;
        
            // _once3 latches false once the approach ends, so the enemy never returns to the
            // approach even if pushed back past 1.2. Only SetPositionAndSpeed re-arms it.
            if(myTransfrom.position.z >= 1.2f && _once3 == true){
                float currentSteps = this.currentSpeed * Time.deltaTime;
                myTransfrom.Translate(-Vector3.forward * currentSteps);
				retrocede = false;
            }else{
                _once3 = false;
            // retrocede is flipped only by the Invoke callbacks retroy and torea, which gives
            // roughly 4 s of chase followed by 4 s of retreat.
            if(retrocede == false){
                myTransfrom.Translate(Vector3.forward * Time.deltaTime * drivespeed);
					
			Quaternion rotation = Quaternion.LookRotation (Player.transform.position - transform.position);
 		myTransfrom.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * damping);
                myTransfrom.LookAt(Player.transform);
                // _once2 is true while no retroy is pending in this phase; setting it false here
                // stops a new Invoke being queued every frame.
                if (_once2 == true){
                    Invoke("retroy", 4);
                    Escudo.active = true;
                    _once2 = false;
					
                    }
            }else{
                myTransfrom.Translate(Vector3.forward * Time.deltaTime * Speedretroy); 
                
				Quaternion rotation = Quaternion.LookRotation (puntoretorno.transform.position - transform.position);
 				myTransfrom.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * damping);
                	myTransfrom.LookAt(puntoretorno.transform);
				// The retreat branch uses the opposite value of _once2, so each phase queues
				// exactly one switch and hands the latch back to the other.
				if(_once2 == false){
					Invoke("torea",4);
                    Escudo.active = false;
                    _once2 = true;
					
				}
            }
            }
        }else if (_once == true){
            // live is an iterator, so it must go through StartCoroutine, or neither the damage nor
            // the shield flash would run.
            StartCoroutine(live(100));
            _once = false;
        }

    }

    public virtual void SetPositionAndSpeed()
    {
        currentSpeed = Random.Range(MinSpeed, MaxSpeed);
        x = Random.Range(-0.78f, 0.78f);
        y = -1;
        z = 2.5f;
        MyLive = MaxLive;

        myTransfrom.position = new Vector3(x, y, z);
		 
		 _nomove = false;
		_once3 = true;
		// Re-arms the chase latch so the next chase queues a fresh retroy.
		if(_once2 == false)
			_once2 = true;
		
		retrocede = false;
		
        int desiredAngle = 180;
        Quaternion quat = transform.rotation;

        quat.y = desiredAngle;
        transform.rotation = quat;
        
		// Only a pending retroy is cancelled here, so a restarted enemy cannot be sent into
		// retreat by a timer queued before the reset.
		CancelInvoke("retroy");
        

    }
    
    public virtual System.Collections.IEnumerator live(int damage)
    {
        // Escudo's active state decides whether a hit costs health.
        if (Escudo.active == false)
        {
            MyLive -= damage;
            if (MyLive <= 0)
            {
                
                Instantiate (ExplosionPrefab, transform.position, transform.rotation);
                SetPositionAndSpeed();
                
            }
        }else{

                Escudo.renderer.material.color = colorStart;
				// The sound starts only when nothing is playing, so rapid hits on the shield do
				// not keep restarting the clip.
				if(audio.isPlaying ==false){
				audio.clip = sonido; 
        		audio.Play();
				}
                // The shield shows colorStart for 0.2 s after a hit, then returns to colorEnd.
                yield return new WaitForSeconds(0.2f);
                Escudo.renderer.material.color = colorEnd;
        }
    }
    public virtual System.Collections.IEnumerator NoMove()
    {
        this._nomove = true;
        yield return new WaitForSeconds(2);
        this._nomove = false;
    }
	
    public virtual void retroy()
    {
        retrocede = true;
    }
	
	 public virtual void torea()
    {
        retrocede = false;
    }

    public virtual void DestroyNow()
    {
            Instantiate (ExplosionPrefab, transform.position, transform.rotation);
        Instantiate(newEnemy, transform.position, transform.rotation);
            Object.DestroyObject(gameObject);

    }
}
