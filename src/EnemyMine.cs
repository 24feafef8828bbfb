/*
 * A mine that drifts along its local -z at a random speed from a random spawn point (x in [-0.78,
 * 0.78], y -1, z 2.5). It returns to that spawn point whenever it passes z -0.85 or its health
 * runs out. Independently, it explodes and destroys itself timeOut seconds after Awake. While
 * Score is negative or Pulselectro.electrostop is set, it stops and takes a one-time 100 damage.
 */
using UnityEngine;

[System.Serializable]
public class EnemyMine : MonoBehaviour
{
    public float MinSpeed;
    public float MaxSpeed;
    private float currentSpeed;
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
    
    public scoreBoard theScoreBoard; 
    public float timeOut = 1;
    public virtual void Awake()
    {
        // Scheduled in Awake, so the timer starts when the object is created, using the
        // inspector's timeOut. Changing timeOut later does not reschedule it.
        Invoke("DestroyNow", timeOut);
    }
    void Start () 
    {

        theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));

        myTransfrom = transform;

        SetPositionAndSpeed();
        

    }

    void Update()
    {

        if(Playerscript.Score >= 0 && Pulselectro.electrostop == false){
            _once = true;
            if (this._nomove)
        return;
        
        float currentSteps = this.currentSpeed * Time.deltaTime;
        myTransfrom.Translate(-Vector3.forward * currentSteps);
        }else if (_once == true){
            live(100);
            _once = false;
        }

        // This check runs after both branches, so a mine that is stopped by the flag but not
        // frozen is still recycled if it is past the line.
        if(myTransfrom.position.z <= -0.85f)
            SetPositionAndSpeed();

    }

    public virtual void SetPositionAndSpeed()
    {
        currentSpeed = Random.Range(MinSpeed, MaxSpeed);
        x = Random.Range(-0.78f, 0.78f);
        y = -1;
        z = 2.5f;
        MyLive = MaxLive;

        myTransfrom.position = new Vector3(x, y, z);

        
        // Clearing _nomove is the only way a mine frozen by NoMove moves again.
        _nomove = false;
    }

    public virtual void live(int damage)
    {
        MyLive -= damage;
        // For example, with MaxLive 150, one 100 hit leaves 50 and a second leaves -50, which
        // triggers the explosion and respawn with 150.
        if (MyLive <= 0)
        {
            
            Instantiate (ExplosionPrefab, transform.position, transform.rotation);
            SetPositionAndSpeed();

        }
    }

    public virtual void NoMove()
    {
        this._nomove = true;
    }
    public virtual void DestroyNow()
    {
            Instantiate (ExplosionPrefab, transform.position, transform.rotation);
            Object.DestroyObject(gameObject);

    }
}
