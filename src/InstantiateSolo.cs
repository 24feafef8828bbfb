/*
 * InstanceObjet spawns four copies of Instance1, one at each of punto1 to punto4, all with
 * identity rotation. Other code must call it, since no Unity event runs it.
 */
using UnityEngine;

[System.Serializable]
public class InstantiateSolo : MonoBehaviour {

	public GameObject Instance1;
	public Transform punto1;
	public Transform punto2;
	public Transform punto3;
	public Transform punto4;

	
	public virtual void InstanceObjet (){
	Instantiate (Instance1,punto1.position,Quaternion.identity);
	Instantiate (Instance1,punto2.position,Quaternion.identity);
	Instantiate (Instance1,punto3.position,Quaternion.identity);
	Instantiate (Instance1,punto4.position,Quaternion.identity);
	}
}
