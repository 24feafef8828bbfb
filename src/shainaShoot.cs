/*
 * A coroutine, run only when started as one, spawns Bala at Plantas' position with no rotation,
 * waits two seconds, then destroys this object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class shainaShoot : MonoBehaviour
{
    public shainaShoot()
    {
    }

    public GameObject Bala;

    public GameObject Plantas;

    public IEnumerator Shoot()
    {
        Instantiate(Bala, Plantas.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(2f);
        Destroy(gameObject);
    }

    public void Main()
    {
    }
}
