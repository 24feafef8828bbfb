/*
 * Waits until Ala1 and Ala2 have both been destroyed, then three seconds later plays Sound and
 * spawns the transition effect. It then activates Boss2, hides particulasno and rayonot, and
 * removes itself.
 */
using System;
using Boo.Lang;
using UnityEngine;

/*
 * Termina la segunda parte del boss final, siguiendo de mondo
 * */
[Serializable]
public class Continueboss2 : MonoBehaviour
{
	public GameObject Ala1;
    public GameObject Ala2;

    public GameObject EfectoCambio;
    public GameObject Boss2;
    public GameObject particulasno;
    public GameObject rayonot;

    public AudioSource AudioManager;
    public GameObject ContenedorAudio;
    public AudioClip Sound;
	public virtual void LateUpdate()
	{
        // Unity's equality treats destroyed objects as null, so this becomes true once both have
        // been destroyed.
        if(Ala1 == null && Ala2 == null)
        {
                Invoke("AtiveBoss2", 3);
                // Disabling the script stops LateUpdate, so Invoke is scheduled only once. The
                // pending Invoke still fires on the disabled component.
                enabled = false;
        }
	}
    public virtual void AtiveBoss2()
    {
        AudioManager.clip = Sound;
        AudioManager.Play();

        Instantiate(EfectoCambio, transform.position, Quaternion.Euler(90,270,0));
        Boss2.SetActiveRecursively(true);
        particulasno.SetActiveRecursively(false);
        rayonot.SetActiveRecursively(false);
        DestroyObject(gameObject);
    }
	public virtual void Main()
	{
    }
}
