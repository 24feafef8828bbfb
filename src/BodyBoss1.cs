/*
 * Gives a boss part a brief shield flash when hit: Start hides Escudo and caches the scoreBoard,
 * and live shows Escudo, spawns choque at point, then hides Escudo again after 0.4 seconds.
 */
using UnityEngine;
using System.Collections;

public class BodyBoss1 : MonoBehaviour {


	Transform myTransfrom;
	public GameObject Escudo;
	public GameObject choque;
	public Transform point;
	public scoreBoard theScoreBoard;
	

	// Use this for initialization
	 public void Start () {
		Escudo.SetActiveRecursively(false);
		theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
	}

	public IEnumerator live (int damage){
		Escudo.SetActiveRecursively(true);

		Instantiate (choque, point.position, point.rotation);

		yield return new WaitForSeconds (0.4f);
		Escudo.SetActiveRecursively (false);
	}
}
