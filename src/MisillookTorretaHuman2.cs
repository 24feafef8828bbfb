/*
 * Works like the Enemyone missile but reacts to objects tagged metal. On contact it spawns
 * Explocionplanta 8 units above the target, destroys both the target and itself, and then enables
 * and animates the camera on the CameraMuro object found in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class MisillookTorretaHuman2 : MonoBehaviour
{
    public GameObject Explocionplanta;
    private Transform myTransfrom;
    public int timeOut;
    private GameObject CamaraMuro;

    public MisillookTorretaHuman2()
    {
        timeOut = 4;
    }
    
    public virtual void Start()
    {
        myTransfrom = transform;
        Invoke("DestroyNow", timeOut);
        // An active object named CameraMuro must exist when Start runs, because the hit handler
        // uses this result without checking it.
        CamaraMuro = GameObject.Find("CameraMuro");
    }
    
    public virtual void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "metal")
        {
            UnityEngine.Object.Instantiate(Explocionplanta, new Vector3(otherObject.transform.position.x, otherObject.transform.position.y + 8, otherObject.transform.position.z), Quaternion.identity);
            UnityEngine.Object.Destroy(otherObject.gameObject);
            UnityEngine.Object.Destroy(gameObject);
            // Destroy takes effect at the end of the frame, so these lines still run after the two
            // Destroy calls above.
            CamaraMuro.camera.enabled = true;
            CamaraMuro.animation.Play("camaraMuro");
        }
    }
    
    public virtual void DestroyNow()
    {
        UnityEngine.Object.DestroyObject(gameObject);
    }
}
