/*
 * Tracks a boss hand's health. Each hit flashes Body and plays sonido. When health runs out it
 * spawns ExplosionPrefab, moves to (0,0,90), and 0.1 s later turns on Sparks and destroys Body.
 * Update deals a one-time 100 damage each time Pulselectro.electrostop turns true.
 */
using UnityEngine;

[System.Serializable]
public class EnemyBossMano : MonoBehaviour
{
    public float MinSpeed;
    public float MaxSpeed;
    private float currentSpeed;
    private Transform myTransfrom;

    public float damage = 1;
    public int MyLive;
    public int MaxLive;

    public GameObject ExplosionPrefab; 

    public bool _nomove; 
    public bool _once = true;     
    public scoreBoard theScoreBoard; 
    public Color colorStart = Color.green; 
    public Color colorEnd = Color.blue;
    public GameObject Body;
    public GameObject Sparks;
	public AudioClip sonido;
    void Start () 
    {
        theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
        myTransfrom = transform;
        
    }

    void Update()
    {
        if(Pulselectro.electrostop == false){
            _once = true; 
        }else if (_once == true){
            live(100);
            _once = false;
        }
    }

   public virtual void live(int damage)
    {
        MyLive -= damage;
         if(Body)
            StartCoroutine(ChangeColor());
        audio.clip = sonido; 
        audio.Play(); 
        // Only the hit that crosses from positive to zero or below runs the death branch. For
        // example, at MyLive 50 a 100 hit leaves -50 with 50 before it, so it fires; the next hit
        // leaves -150 with -50 before it, so it does not.
        if (MyLive <= 0 && MyLive + damage > 0)
        {
            
            Instantiate (ExplosionPrefab, transform.position, transform.rotation);
            transform.position = new Vector3(0,0,90);

            Invoke("deletee", 0.1f);


        }
    }
    
    public virtual void NoMove()
    {
        this._nomove = true;
    }

    public virtual void deletee()
    {
        Sparks.active = true;
        Destroy (Body.gameObject);
    }

    public virtual System.Collections.IEnumerator ChangeColor()
    {
        Body.renderer.material.color = colorEnd;
        yield return new WaitForSeconds(.4f);
        // Restores colorStart only if Body still exists, since deletee may destroy it during the
        // 0.4 s wait.
        if(Body)
        Body.renderer.material.color = colorStart;
    }
}
