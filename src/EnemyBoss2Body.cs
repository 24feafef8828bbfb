/*
 * Tracks a boss's health and its reactions to damage. Update deals 100 damage once each time the
 * Playerscript.Score and Pulselectro.electrostop condition turns false. When health first reaches
 * 1000 or below, it starts a repeating cardumen spawn, destroys firepoints and activates
 * Particulasparir. Each hit flashes Bola, moves BolaCenter's color a step toward colorEnd and
 * plays a sound, and at zero health the boss explodes, Allbody is moved to (0, 0, 90) and, three
 * seconds later, ActiveBoss3 is activated and Allbody destroyed.
 */
using System;
using UnityEngine;
[Serializable]
public class EnemyBoss2Body : MonoBehaviour
{
    public float MinSpeed;
    public float MaxSpeed;
    public GameObject cam1 = null;
    private float currentSpeed;
    private float balaOffset;
    private float savedTime;
    private Transform myTransfrom;
    public float damage;
    public int MyLive;
    public int MaxLive;
    public GameObject ExplosionPrefab = null;
    public bool _once;
    public bool _once2;
    public scoreBoard theScoreBoard;
    public Color colorStart;
    public Color colorStart2;
    public Color colorEnd;
    public GameObject Bola = null;
    public GameObject BolaCenter = null;
    public float lerp;
    public float aumenLerp;
    public GameObject cardumen = null;
    public GameObject Allbody = null;
    public float TimeNextcardumen;
    public GameObject firepoints = null;
    public GameObject Particulasparir = null;
    public GameObject bossSolo3 = null;
    public GameObject ActiveBoss3 = null;
    public AudioClip sonido;
    public EnemyBoss2Body()
    {
        balaOffset = 0.9f;
        damage = 1;
        _once = true;
        _once2 = true;
        colorStart = Color.green;
        colorStart2 = Color.white;
        colorEnd = Color.blue;
        aumenLerp = 0.01f;
        TimeNextcardumen = 1.5f;
    }
    public virtual void Start()
    {
        theScoreBoard = ((scoreBoard)(GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard))));
        myTransfrom = transform;
    }
    public virtual void Update()
    {
        // _once is rearmed whenever the condition holds, so 100 damage is dealt once per stretch
        // in which Score is negative or electrostop is set, not on every frame.
        if (((Playerscript.Score >= 0) && !Pulselectro.electrostop))
        {
            _once = true;
        }
        else
        {
            if (_once)
            {
                live(100);
                _once = false;
            }
        }
        // Runs on the first frame MyLive is 1000 or less, including the very first frame if it
        // starts there; firepoints must still exist at that moment.
        if (((MyLive <= 1000) && _once2))
        {
            Instacetanda();
            UnityEngine.Object.Destroy(firepoints.gameObject);
            Particulasparir.SetActiveRecursively(true);
            _once2 = false;
        }
    }
    public virtual void live(int damage)
    {
        MyLive = (MyLive - damage);
        StartCoroutine_Auto(ChangeColor());
        ChangeColor2();
        // ChangeColor2 runs before the increment, so hit n uses (n-1)×0.01 and reaches colorEnd on
        // hit 101; Color.Lerp clamps t, so later hits stay there.
        lerp = (lerp + aumenLerp);
        audio.clip = sonido;
        audio.Play();
        // Runs on every call that leaves MyLive at or below zero, and each such call schedules its
        // own deletee.
        if ((MyLive <= 0))
        {
            cam1.animation.CrossFade("temblor");
            bossSolo3.SetActiveRecursively(true);
            Instantiate(ExplosionPrefab, transform.position, transform.rotation);
            Allbody.transform.position = new Vector3(0, 0, 90);
            Invoke("deletee", 3);
        }
    }
    public virtual void deletee()
    {
        ActiveBoss3.SetActiveRecursively(true);
        UnityEngine.Object.Destroy(Allbody.gameObject);
    }
    public virtual System.Collections.IEnumerator ChangeColor()
    {
        Bola.renderer.material.color = colorEnd;
        yield return new WaitForSeconds(0.4f);
        Bola.renderer.material.color = colorStart;
    }
    public virtual void ChangeColor2()
    {
        BolaCenter.renderer.material.color = Color.Lerp(colorStart2, colorEnd, lerp);
    }
    /// <summary>
    /// Spawns one cardumen at the boss and calls itself again through llamatanda after
    /// TimeNextcardumen seconds, 1.5 by default, repeating until the object is destroyed.
    /// </summary>
    public virtual void Instacetanda()
    {
        Instantiate(cardumen, transform.position, transform.rotation);
        Invoke("llamatanda", TimeNextcardumen);
    }
    public virtual void llamatanda()
    {
        Instacetanda();
    }
}
