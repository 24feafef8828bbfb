/*
 * Two seconds after Start, activates NaveVerdad and all its children, then destroys its own
 * object.
 */
using UnityEngine;

[System.Serializable]
public class Llegada2 : MonoBehaviour {

	public GameObject NaveVerdad;
	
	public virtual void Start (){
	Invoke("Activate", 2);
	}
	
	public virtual void Activate (){
	NaveVerdad.SetActiveRecursively(true);
	Destroy(gameObject);
	}
}
