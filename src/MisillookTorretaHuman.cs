/*
 * A projectile that removes itself timeOut seconds after Start. If it first touches a trigger
 * tagged Enemyone, it spawns Explocionplanta at that object, sends the object a live message
 * carrying 300 and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class MisillookTorretaHuman : MonoBehaviour
{
    public GameObject Explocionplanta;
    private Transform myTransfrom;
    public int timeOut;

    public MisillookTorretaHuman()
    {
        timeOut = 4;
    }
    
    public virtual void Start()
    {
        myTransfrom = transform;
        // With the default of 4, the object is removed four seconds after Start unless a hit
        // destroys it sooner.
        Invoke("DestroyNow", timeOut);
    }
    
    public virtual void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "Enemyone")
        {
            UnityEngine.Object.Instantiate(Explocionplanta, otherObject.transform.position, Quaternion.identity);
            // DontRequireReceiver lets the message go to objects that have no live method without
            // raising an error.
            otherObject.collider.SendMessage("live", 300, SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    
    public virtual void DestroyNow()
    {
        UnityEngine.Object.DestroyObject(gameObject);
    }
}
