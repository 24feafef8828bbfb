/*
 * Holds a static EscudoE and per-instance ET and RT values; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Generictransporte : MonoBehaviour {
	
	public static float EscudoE = 10;
	public float ET=100;
	public float RT=10;


	public virtual void Update (){
	
	}
}
