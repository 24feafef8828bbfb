/*
 * Tracks this enemy's health and flashes its material for each hit. When health runs out, it
 * grants a medal through the Enemyy found at start, spawns an explosion and removes itself.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

/*
 *Encargado de control en la vida de Alfa Explorer, también el encargado del cambio de color de su textura.
 * */
[Serializable]
public class ChangeColorShoot : MonoBehaviour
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
    public ChangeColorShoot()
    {
        colorStart= Color.green;
        colorEnd= Color.blue;
    }
	public virtual void Start()
	{
        theScoreBoard = ((scoreBoard)(GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard))));
		EnemyMedal = ((Enemyy)(GameObject.Find("AlfaExplorer(Clone)").GetComponent(typeof(Enemyy))));
		myTransfrom = transform;
	}
	public virtual void Extermination()
	{
		MyLive = MaxLive;	
		DestroyObject(gameObject);
	}
    public virtual IEnumerator live(int damage)
    {
        // For example, with MyLive 500, a 300 hit from ContactField leaves 200, and a second hit
        // leaves -100, which kills it.
        MyLive -= damage;
        materialcambia.color = colorStart;
        yield return new WaitForSeconds(0.2f);
        materialcambia.color = colorEnd;
        // The death check runs only after the 0.2 second flash. Damage is applied at once, but the
        // explosion comes after that delay.
        if (MyLive <= 0)
        {
            EnemyMedal.SendMessage("Medals");
            // The explosion spawns half a unit above the enemy's origin.
            Instantiate(ExplosionPrefab, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
            Extermination();
        }
    }
	public virtual void Main()
	{
    }
}
