/*
 * Moves an enemy shot backward along its own local z axis, so a rotated shot travels at an angle.
 * It is removed once world z reaches -0.85 or it touches Player.
 */
using UnityEngine;

public class BulletEnemySelf : MonoBehaviour {

	public float ProjectileSpeed;
	public GameObject ExplosionPrefab;


	Transform myTransfrom;
	
	// Use this for initialization
	 public void Start () {
		
		myTransfrom = transform;
	}
	
	// Update is called once per frame
	 public void Update () {
		
		float delta = ProjectileSpeed * Time.deltaTime;

		myTransfrom.Translate(-Vector3.forward*delta, Space.Self);

		if(myTransfrom.transform.position.z <= -0.85f)
		Destroy(this.gameObject);
	}

	 public void OnTriggerEnter(Collider otherObject)
	{if (otherObject.tag == "Player"){
	
			Destroy (this.gameObject);
			}


	}
}
