/*
 * Tracks a turret's hit points. live subtracts damage and flashes materialcambia from colorStart
 * to colorEnd over 0.2 seconds. At zero or below, it sends Medals to the object found as
 * AlfaExplorer(Clone), spawns the explosion half a unit above and destroys the turret.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TurretNag : MonoBehaviour
{
    private Transform myTransfrom;
    public int MyLive;
    public int MaxLive;
    public GameObject ExplosionPrefab;
    public Enemyy EnemyMedal;
    public scoreBoard theScoreBoard;
    public Material materialcambia;
    public Color colorStart;
    public Color colorEnd;

	public TurretNag()
    {
        colorStart = Color.green;
        colorEnd = Color.blue;
    }

    public virtual void Start()
    {
        // GameObject.Find returns null when no object has that name, so if Generalscripts or
        // AlfaExplorer(Clone) is missing, Start throws.
        theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
        EnemyMedal = (Enemyy)GameObject.Find("AlfaExplorer(Clone)").GetComponent(typeof(Enemyy));
        myTransfrom = transform;
    }

    public virtual void Extermination()
    {
        MyLive = MaxLive;
        Destroy(gameObject);
    }

    public virtual System.Collections.IEnumerator live(int damage)
    {
        MyLive -= damage;
        materialcambia.color = colorStart;
        yield return new WaitForSeconds(0.2f);
        materialcambia.color = colorEnd;
        // Death is checked only after the flash, so the turret lasts 0.2 seconds beyond the fatal
        // hit.
        if (MyLive <= 0)
        {
            // RequireReceiver logs an error if no component on that object has a Medals method.
            EnemyMedal.SendMessage("Medals", SendMessageOptions.RequireReceiver);
            Instantiate(this.ExplosionPrefab, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
            Extermination();
        }
    }

    public virtual void Main()
    {
    }
}
