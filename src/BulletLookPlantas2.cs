/*
 * After the Enemyturret on the same object drops to zero life, fires one projectile from the
 * Player-tagged object toward a random Plant2-tagged object. Start caches both references that
 * Update and BalaOnline later read.
 */
using System;
using UnityEngine;

[Serializable]
public class BulletLookPlantas2 : MonoBehaviour
{
    private Transform _target;

    private GameObject[] _targets;

    public float aceleracion;

    public GameObject PrefabDispro;

    public bool dispara = true;

    public Enemyturret enemyturrey_script;

    private GameObject PLayer;

    public virtual void Start()
    {
        enemyturrey_script = (Enemyturret) gameObject.GetComponent(typeof(Enemyturret));
        PLayer = GameObject.FindWithTag("Player");
    }

    public virtual void Update()
    {
        if (enemyturrey_script.MyLive <= 0)
        {
            // This runs every frame while MyLive stays at or below zero, so many Shoot calls get
            // queued; dispara lets only the first one fire.
            Invoke("Shoot", 1.5f);
        }
    }

    public virtual void Shoot()
    {
        if (dispara)
        {
            BalaOnline();
            dispara = false;
        }
    }

    public virtual void BalaOnline()
    {
        _targets = GameObject.FindGameObjectsWithTag("Plant2");
        // The integer Random.Range excludes its upper bound, so the index runs from 0 to Length -
        // 1.
        _target = _targets[UnityEngine.Random.Range(0, _targets.Length)].transform;
        GameObject go = (GameObject)Instantiate(PrefabDispro, PLayer.transform.position, PLayer.transform.rotation);
        Vector3 targetPosition = _target.position;
        // The projectile must face the target first because the force below is relative, along its
        // local forward axis; VelocityChange adds aceleracion as speed regardless of mass.
        go.transform.LookAt(targetPosition);
        go.rigidbody.transform.LookAt(targetPosition);
        go.rigidbody.AddRelativeForce(new Vector3(0, 0, aceleracion), ForceMode.VelocityChange);
    }
}
