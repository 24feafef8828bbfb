/*
 * Runs the same light, beam and particle cycle as TurbinasBoss, but the first Shoot happens
 * immediately in Start and each later one follows after a random whole number of seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TurbinasBoss3 : MonoBehaviour
{
    public GameObject Luz;
    public GameObject Rayo;
    public GameObject particulas;
    public int randontime;
    /// <summary>
    /// Static and shared by all TurbinasBoss3 instances; Otro sets it true before each wait.
    /// </summary>
    public static bool dispara = true;

	public TurbinasBoss3()
    {
    }

    public virtual void Start()
    {
        Shoot();
        dispara = true;
    }

    public virtual void Shoot()
    {
        if (dispara)
        {
            StartCoroutine(BalaOnline());
            dispara = false;
            StartCoroutine(Otro());
        }
    }

    public virtual System.Collections.IEnumerator Otro()
    {
        dispara = true;
        // The int overload excludes the upper bound, so the wait is 10 to 14 seconds, always
        // longer than the seven-second BalaOnline sequence.
        this.randontime = UnityEngine.Random.Range(10, 15);
        yield return new WaitForSeconds(this.randontime);
        Shoot();
    }

    public virtual System.Collections.IEnumerator BalaOnline()
    {
        this.Luz.active = true;
        this.particulas.active = true;
        // emit keeps the legacy particle emitter spawning particles until it is set false at the
        // end of the sequence.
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
