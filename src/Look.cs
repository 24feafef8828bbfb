/*
 * Every frame, rotates this object so its forward axis points at target.
 */
using UnityEngine;

[System.Serializable]
public class Look : MonoBehaviour {

	public Transform target;

	public virtual void  Update (){
    var rel = target.position - transform.position;
    var rot = Quaternion.LookRotation(rel);
    transform.rotation = rot;
	}
}
