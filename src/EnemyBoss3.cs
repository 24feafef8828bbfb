using System;
using UnityEngine;
[Serializable]
public class EnemyBoss3 : MonoBehaviour
{
    private float currentSpeed;
    public float Speedretroy;
    private Transform myTransfrom;
    public float damage;
    public int MyLive;
    public int MaxLive;
    public GameObject ExplosionPrefab = null;
    public bool _once;
    public bool _once2;
    public bool _once3;
    public scoreBoard theScoreBoard;
    private GameObject Player = null;
    public float damping;
    public Color colorStart;
    public Color colorEnd;
    public GameObject Body = null;
    public GameObject Todos = null;
    public bool StartRandom;
    public bool retrocede;
    /// <summary>
    /// Direction is applied while irderecha is set and Direction2 while irzquierda is set, scaled
    /// by Speedlados per second in world space.
    /// </summary>
    public Vector3 Direction;
    public Vector3 Direction2;
    public float Speedlados;
    public bool irzquierda;
    public bool irderecha;
    private int randonnumlado;
    public GameObject puntoRay = null;
    public AudioClip sonido;
    public EnemyBoss3()
    {
        damage = 1;
        _once = true;
        _once2 = true;
        _once3 = true;
        colorStart = Color.green;
        colorEnd = Color.blue;
        StartRandom = true;
        retrocede = true;
    }
    /// <summary>
    /// RandomLado first runs 5 seconds after start, so no side is chosen before then unless an edge
    /// check in Update sets one.
    /// </summary>
    public virtual void Start()
    {
        theScoreBoard = ((scoreBoard)(GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard))));
        myTransfrom = transform;
        SetPositionAndSpeed();
        Player = GameObject.FindWithTag("Player");
        Invoke("RandomLado", 5);
    }
    public virtual void RandomLado()
    {
        // Integer Range(0, 2) excludes 2, giving 0 or 1, so exactly one side flag ends up set.
        randonnumlado = UnityEngine.Random.Range(0, 2);
        if ((randonnumlado == 0))
        {
            irzquierda = true;
            irderecha = false;
        }
        if ((randonnumlado == 1))
        {
            irderecha = true;
            irzquierda = false;
        }
    }
    public virtual void Update()
    {
        RaycastHit hit;
        hit = new RaycastHit();
        // A Player hit while _once3 is armed clears retrocede and both side flags, starting the
        // advance below; _once3 is rearmed only when the boss is back at z 0.8 or more.
        if (Physics.Raycast(puntoRay.transform.position, -Vector3.forward, out hit, 100))
        {
            GameObject hitRay = hit.collider.gameObject;
            if (((hitRay.tag == "Player") && _once3))
            {
                retrocede = false;
                irzquierda = false;
                irderecha = false;
                StartRandom = true;
                _once3 = false;
            }
        }
        if ((Playerscript.Score >= 0))
        {
            _once = true;
            // Edge checks run every frame, so a boss at or past x 1.2 or -1.2 is sent back even
            // after the ray has stopped its sideways motion.
            if ((myTransfrom.position.x >= 1.2f))
            {
                irzquierda = true;
                irderecha = false;
            }
            float limiteizq;
            if (irzquierda)
            {
                limiteizq = (Speedlados * Time.deltaTime);
                myTransfrom.Translate((Direction2 * limiteizq), Space.World);
            }
            if ((myTransfrom.position.x <= -1.2f))
            {
                irzquierda = false;
                irderecha = true;
            }
            float limiteder;
            if (irderecha)
            {
                limiteder = (Speedlados * Time.deltaTime);
                myTransfrom.Translate((Direction * limiteder), Space.World);
            }
            float myspeed;
            // Above z 0.8 the boss moves only while advancing, stepping toward world -z; otherwise
            // it waits there.
            if ((myTransfrom.position.z >= 0.8f))
            {
                _once3 = true;
                if (!retrocede)
                {
                    myspeed = (Speedretroy * Time.deltaTime);
                    myTransfrom.Translate((-Vector3.forward * myspeed), Space.World);
                }
            }
            else
            {
                // While advancing it moves along local forward until world z is at or below
                // -0.4738488, then retrocede flips and it moves along local back until z is 0.8 or
                // more, where RandomLado runs if StartRandom is set.
                if (!retrocede)
                {
                    myspeed = (Speedretroy * Time.deltaTime);
                    myTransfrom.Translate((Vector3.forward * myspeed), Space.Self);
                    if ((myTransfrom.position.z <= -0.4738488f))
                    {
                        retrocede = true;
                    }
                }
                else
                {
                    myspeed = (Speedretroy * Time.deltaTime);
                    myTransfrom.Translate((-Vector3.forward * myspeed), Space.Self);
                    if (((myTransfrom.position.z >= 0.8f) && StartRandom))
                    {
                        RandomLado();
                    }
                }
            }
        }
        else
        {
            // _once limits the 100 damage to one hit per stretch of negative Score, and is rearmed
            // once Score is 0 or more.
            if (_once)
            {
                live(100);
                _once = false;
            }
        }
    }
    /// <summary>
    /// Only resets health to MaxLive.
    /// </summary>
    public virtual void SetPositionAndSpeed()
    {
        MyLive = MaxLive;
    }
    public virtual void live(int damage)
    {
        MyLive = (MyLive - damage);
        StartCoroutine_Auto(ChangeColor());
        audio.clip = sonido;
        audio.Play();
        if ((MyLive <= 0))
        {
            Instantiate(ExplosionPrefab, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(Todos.gameObject);
        }
    }
    public virtual void toreaNext()
    {
        retrocede = false;
    }
    public virtual void DestroyNow()
    {
        Instantiate(ExplosionPrefab, transform.position, transform.rotation);
        UnityEngine.Object.DestroyObject(gameObject);
    }
    /// <summary>
    /// Body rests at colorEnd after each hit, so colorStart shows only for the 0.2-second flash.
    /// </summary>
    public virtual System.Collections.IEnumerator ChangeColor()
    {
        Body.renderer.material.color = colorStart;
        yield return new WaitForSeconds(0.2f);
        Body.renderer.material.color = colorEnd;
    }
}
