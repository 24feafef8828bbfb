using System;
using UnityEngine;
using Boo.Lang;

/// <summary>
/// A "bullet" is a projectile fired by an enemy.
/// This script moves the projectile and destroys it
/// when it collides with the player.
/// </summary>
[Serializable]
public class BulletRayito : MonoBehaviour
{  
    public float ProjectileSpeed;

    public GameObject ExplosionPrefab;
    
    private Transform myTransfrom;     // The location of the projectile
	// Get a reference to the MyTransform object
	public virtual void Start()
	{
        myTransfrom = transform;
	}

	/// <summary>
	/// From frame to frame, makes the projectile move down, and
	/// if its position on the z-axis is not beyond a certain point, then destroys it
	/// </summary>
	public virtual void Update()
	{
        float amountToMove = ProjectileSpeed * Time.deltaTime;
        myTransfrom.Translate(-(Vector3.forward*amountToMove), Space.World);
        
        Vector3 position = transform.position;
        if (!(position.z > -0.85f))
            Destroy(gameObject);
	}
    
    /// <summary>
    /// Determines the behavior of the projectile when it collides with another object.
    /// The projectile is destroyed when that object has the tag "Player".
    /// </summary>
    public virtual void OnTriggerEnter(Collider otherObject)
    {
        string otherObjectTag = otherObject.tag;
        if(otherObjectTag == "Player")
        {
            Destroy(gameObject);   // Destroy the projectile         
        }
    }

	public virtual void Main()
	{
    }
}
