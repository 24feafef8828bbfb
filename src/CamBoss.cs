/*
 * Runs the final boss's opening camera sequence. Each PlayAnimation call cross-fades the camera to
 * its clip and turns on that stage's object. The delete coroutine reveals BossComplet, hides Ala1,
 * Ala2 and Sparks, then turns this camera off and destroys it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

/*
 * Encargado de control de las animaciones iniciales del boss final
 * */
[Serializable]
public class CamBoss : MonoBehaviour
{  
    public GameObject naveShina;
    public GameObject BossSube;
    public GameObject BossComplet;
    public GameObject Ala1;
    public GameObject Ala2;
    public GameObject Sparks;
    public virtual void PlayAnimation2()
    {
        animation.CrossFade("Cam2Boss");
        naveShina.SetActiveRecursively(true);
    }
    public virtual void PlayAnimation3()
    {
        BossSube.SetActiveRecursively(true);
        animation.CrossFade("Cam3Boss");
    }
     public virtual IEnumerator delete()
    {
        BossComplet.SetActiveRecursively(true);
        Ala1.SetActiveRecursively(false);
        Ala2.SetActiveRecursively(false);
        Sparks.SetActiveRecursively(false);
        camera.enabled = false;
        yield return new WaitForSeconds(1);
        DestroyObject(gameObject);
    }
        
	public virtual void Main()
	{
		// Cam2Boss and Cam3Boss are on a higher layer than Cam1Boss, so fading to them overrides
		// Cam1Boss rather than mixing evenly with it.
		animation["Cam1Boss"].layer = 0;
        animation["Cam2Boss"].layer = 1;
        animation["Cam3Boss"].layer = 1;
    }
}
