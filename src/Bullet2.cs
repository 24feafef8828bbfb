/*
 * Same projectile behaviour as Bullet: it moves along Direction at ProjectileSpeed per second and
 * is destroyed beyond world z 2. On hitting Enemyone or Enemytwo, it sends live with 50, scores
 * and destroys itself.
 */
using UnityEngine;

public class Bullet2 : MonoBehaviour {

	public float ProjectileSpeed;
	Transform myTransfrom;
	public Vector3 Direction;
	public scoreBoard theScoreBoard;
	public static int Sprees;
	
	// Use this for initialization
	 public void Awake () {
		
		theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
		myTransfrom = transform;
	}
	
	// Update is called once per frame
	 public void Update () {
		
		float delta = ProjectileSpeed * Time.deltaTime;

		myTransfrom.Translate(Direction*delta);

		if(myTransfrom.transform.position.z > 2)
		Destroy(this.gameObject);
	}

	 public void OnTriggerEnter(Collider otherObject)
	{if (otherObject.tag == "Enemyone"){
					otherObject.collider.SendMessage ("live", 50, SendMessageOptions.DontRequireReceiver);				
			AddScore();
			Destroy (this.gameObject);
			}

		if (otherObject.tag == "Enemytwo"){
					otherObject.collider.SendMessage ("live", 50, SendMessageOptions.DontRequireReceiver);				
			AddScore();
			Destroy (this.gameObject);
			}

	}

	 public void AddScore(){
		scoreBoard.kills += 1;
		// Increments Bullet's static counter, not this class's own Sprees, so kills from both
		// bullet types count toward one shared spree total.
		Bullet.Sprees += 1;

	}
}
