/*
 * Fires a repeating beam. Start schedules the first Shoot after TimeStarShoot seconds. Each Shoot
 * starts a BalaOnline sequence (light for one second, beam for five, then one more second before
 * the particles stop) and an Otro timer that calls Shoot again after TimeShot seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TurbinasBoss : MonoBehaviour
{
    public GameObject Luz;
    public GameObject Rayo;
    public GameObject particulas;
    public float TimeStarShoot;
    public float TimeShot;
    /// <summary>
    /// Static, so all TurbinasBoss instances share one flag; each Start sets it back to true.
    /// </summary>
    public static bool dispara = true;

	public TurbinasBoss()
    {
        TimeStarShoot = 5;
        TimeShot = 0.5f;
    }

    public virtual void Start()
    {
        Invoke("Shoot", TimeStarShoot);
        dispara = true;
    }

    public virtual void Shoot()
    {
        if (dispara)
        {
            // Otro sets dispara back to true before its first wait, so the false set here lasts
            // only inside this call. With TimeShot at 0.5, a new seven-second BalaOnline starts
            // every half second.
            StartCoroutine(BalaOnline());
            dispara = false;
            StartCoroutine(Otro());
        }
    }

    public virtual System.Collections.IEnumerator Otro()
    {
        dispara = true;
        yield return new WaitForSeconds(this.TimeShot);
        Shoot();
    }

    public virtual System.Collections.IEnumerator BalaOnline()
    {
        this.Luz.active = true;
        this.particulas.active = true;
        this.particulas.particleEmitter.emit = true;
        yield return new WaitForSeconds(1f);
        this.Luz.active = false;
        this.Rayo.SetActiveRecursively(true);
        yield return new WaitForSeconds(5f);
        this.Rayo.SetActiveRecursively(false);
        yield return new WaitForSeconds(1f);
        this.particulas.particleEmitter.emit = false;
    }

    public virtual void Main()
    {
    }
}
