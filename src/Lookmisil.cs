/*
 * Finds the misilcam-tagged object once at Start and turns to face it every frame while it still
 * exists. If none is found, no rotation happens.
 */
using UnityEngine;

[System.Serializable]
public class Lookmisil : MonoBehaviour {

	private GameObject misil;

	public virtual void Start () {
	 misil = GameObject.FindWithTag("misilcam");
	}
	
	public virtual void  Update (){
	if(misil!=null){
    var rel = misil.transform.position - transform.position;
    var rot = Quaternion.LookRotation(rel);
    transform.rotation = rot;
    }
	}
}
