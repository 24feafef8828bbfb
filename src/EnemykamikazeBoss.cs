/*
 * Uses the same approach-then-dive behaviour as the kamikaze enemy, but the object stays where it
 * was placed. Start only picks a speed between MinSpeed and MaxSpeed and restores health to 200.
 * It flies along its local -z until z drops below 1.2, then faces the Player and pushes its
 * rigidbody forward with aceleracion each frame. The 9 s timeout, reaching z -0.59, losing health
 * and SetPositionAndSpeed all go through DestroyNow, which spawns an explosion and newEnemy once
 * and then destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class EnemykamikazeBoss : MonoBehaviour
{
    public float MinSpeed;
    public float MaxSpeed;
    private float currentSpeed;
    private float x;
    private float y;
    private float z;
    private Transform myTransfrom;

    public float damage = 1;
    private int MyLive =200;
    private int MaxLive = 200;

    public GameObject ExplosionPrefab; 

    public bool _nomove; 
    public bool _once = true; 
    public bool _once2 = true; 
    public scoreBoard theScoreBoard; 
    public GameObject newEnemy;
    private int timeOut = 9;
    
    private GameObject Player;
    public float damping;
    private Transform _target;
        public float aceleracion;
    
    void Start () 
    {
        Invoke("DestroyNow", timeOut);
        theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
        myTransfrom = transform;
        currentSpeed = Random.Range(MinSpeed, MaxSpeed);
        // MaxLive is private and fixed at 200, so inspector values do not change it.
        MyLive = MaxLive;
        Player = GameObject.FindWithTag ("Player");
        

    }

    void Update()
    {
        if(myTransfrom.position.z <= -0.59f){
            DestroyNow();
        }

        if(Playerscript.Score >= 0 && Pulselectro.electrostop == false){
            _once = true;
            // While _nomove is set, the early return also skips the aiming and the force, so the
            // rigidbody gets no new push.
            if (this._nomove)
        return;
            
                if(myTransfrom.position.z >= 1.2f){
                float currentSteps = this.currentSpeed * Time.deltaTime;
                myTransfrom.Translate(-Vector3.forward * currentSteps);
                }else if(myTransfrom.position.z >= -0.59f){
                
                _target = Player.transform;
                Vector3 relativePos = _target.position;
                transform.LookAt(relativePos);
                    
                rigidbody.transform.LookAt(relativePos);
                // The force builds up frame by frame, so the dive keeps speeding up until the
                // enemy reaches z -0.59.
                rigidbody.AddRelativeForce(new Vector3(0,0,aceleracion));
                }
        }else if (_once == true){
            live(100);
            _once = false;
        }
    }

    public virtual void SetPositionAndSpeed()
    {
        DestroyNow();
    }
    
    public virtual void live(int damage)
    {
        MyLive -= damage;
        if (MyLive <= 0)
        {
            DestroyNow();
        }
    }
    
    public virtual System.Collections.IEnumerator NoMove()
    {
        this._nomove = true;
        yield return new WaitForSeconds(2);
        this._nomove = false;
    }

    public virtual void DestroyNow()
    {
        // Guards the spawn so that several removal paths in one frame produce a single explosion
        // and newEnemy.
        if (_once2 == true){
            Instantiate (ExplosionPrefab, transform.position, transform.rotation);
            Instantiate(newEnemy, transform.position, transform.rotation); 
            _once2=false;
            }
    Object.DestroyObject(gameObject);

    }
}
