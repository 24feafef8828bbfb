/*
 * Flashes its renderer to colorStart for 0.2 seconds, then leaves it at colorEnd, each time live
 * runs as a coroutine. Calling live directly only builds the iterator and changes nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EscudoTorito : MonoBehaviour {

	private Transform myTransfrom;
		
	public scoreBoard theScoreBoard;
	public Color colorStart=Color.green;
	public Color colorEnd=Color.blue;

	public virtual void Start () {
		theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		
	}
	
	public virtual IEnumerator  live ( int  damage ){

		
	renderer.material.color = colorStart;
         yield return new WaitForSeconds(.2f);
         renderer.material.color = colorEnd;
	
		
	 	
	}
}
