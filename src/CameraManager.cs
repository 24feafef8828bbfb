/*
 * Turns on cam1 for three seconds the first time this object's z position passes -225.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

/*
 * Encargado del manejo de camaras en los minibosses
 * */
[Serializable]
public class CameraManager : MonoBehaviour
{
    public Camera cam1;
    public bool Once1;
    private Transform myTransfrom;
    public CameraManager()
    {
        Once1 = true;
    }

    public virtual void Start()
    {
        myTransfrom = transform;
    }
	public virtual void Update()
	{
        
        // Once1 is cleared right after the coroutine starts, so the camera cut happens only once,
        // even though z stays above -225 on every later frame.
        if (myTransfrom.position.z > -225 && Once1)
        {
            StartCoroutine(Minibosscam1());
            Once1 = false;
        }
    }
    public virtual IEnumerator Minibosscam1()
    {
        cam1.enabled = true;
        yield return new WaitForSeconds(3);
        cam1.enabled = false;
    }
	public virtual void Main()
	{
    }
}
