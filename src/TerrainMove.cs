/*
 * Scrolls this object backwards along its local z axis each LateUpdate and uses its world z
 * position as a level timeline. As z falls past a fixed series of thresholds, one-shot blocks
 * spawn enemies (only when naves is set), turn scenery groups on or destroy them, switch the track
 * on AudioManager, change the main camera's far clip distance and change scroll speed through the
 * TerrainSpeed and moreSpeed coroutines. Three blocks pause the scroll for cutscenes or bosses by
 * clearing nomove, nomove2 or the static nomove3, and continuee restarts it. Each block has its
 * own OnceN flag, so each threshold acts on a single frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TerrainMove : MonoBehaviour
{
    /// <summary>
    /// When false, every enemy and node Instantiate below is skipped; scenery, music and camera
    /// changes still happen.
    /// </summary>
    public bool naves;
    /// <summary>
    /// Scroll rate in units per second; set in the inspector and later overwritten by TerrainSpeed
    /// and moreSpeed.
    /// </summary>
    public float ProjectileSpeed;
    private Transform myTransfrom;
    /// <summary>
    /// nomove, nomove2 and the static nomove3 must all be true for the object to move. Each is
    /// cleared at its own pause point, and continuee sets all three back to true.
    /// </summary>
    public bool nomove = true;
    public bool nomove2 = true;
    /// <summary>
    /// One-shot guards: each OnceN is cleared after its threshold block runs, so that block fires
    /// only once. Once and Once4 are cleared through AllAll and AllAll2 rather than inline.
    /// </summary>
    private bool Once = true;
    private bool Once2 = true;
    private bool Once3 = true;
    private bool Once4 = true;
    private bool Once5 = true;
    private bool Once6 = true;
    private bool Once7 = true;
    private bool Once8 = true;
    private bool Once9 = true;
    private bool Once10 = true;
    private bool Once11 = true;
    private bool Once12 = true;
    private bool Once13 = true;
    private bool Once14 = true;
    private bool Once15 = true;
    private bool Once16 = true;
    private bool Once17 = true;
    private bool Once18 = true;
    private bool Once19 = true;
    private bool Once20 = true;
    private bool Once21 = true;
    private bool Once22 = true;
    private bool Once23 = true;
    public GameObject cam2;
    public GameObject cam3;
    public Camera cam1;
    public GameObject video;
    public GameObject video2;
    public GameObject LightNieve;
    public GameObject EnemyMine;
    public GameObject Terreno2;
    public GameObject Terreno3;
    public GameObject Terreno3agua;
    public GameObject Terreno4;
    public GameObject Terreno5;
    public GameObject Enemy1;
    public GameObject nodo01;
    public GameObject Enemy21;
    public GameObject Enemy22;
    public GameObject Enemy3;
    public GameObject BeforeWaterFall;
    public GameObject torito;
    public GameObject Xstriker;
    public GameObject nodowater;
    public GameObject firstPlantas;
    public Transform Spawnenemies;
    public Transform Spawnenemies90;
    public int i;
    public Terrain Terrain_script;
    public GameObject Firstwater;
    public GameObject grupomontas1;
    public GameObject grupomontas3;
    public GameObject eliminarmonta1;
    public GameObject eliminarmonta2;
    public GameObject eliminarmonta3;
    public GameObject eliminarhielo;
    public GameObject CosasTerrainOne;
    public GameObject Murohielo;
    public GameObject casashielo;
    public GameObject AguaTerreno4;
    public GameObject jerusalen;
    public GameObject CamaraBoss;
    public AudioSource AudioManager;
    public GameObject ContenedorAudio;
    public AudioClip SoundMiniBoss;
    public AudioClip SoundMiniBossbefore;
    public AudioClip SoundcenterAvatar;
    public AudioClip Soundsnow;
    public AudioClip SoundMiniBoss2;
    public AudioClip gregorian;
    public AudioClip afterMiniboss2;
    public AudioClip plantaEyes;
    public AudioClip BossSound;
    /// <summary>
    /// Static, so it is shared by every TerrainMove instance and can be reset by any code that
    /// reaches the class.
    /// </summary>
    public static bool nomove3 = true;

    public virtual void Start()
    {
        myTransfrom = base.transform;
        // Terrain component on this same object; it is disabled once the scroll passes z -453.5.
        Terrain_script = (Terrain)gameObject.GetComponent(typeof(Terrain));
        // Called by name after 5 seconds, so renaming fistance stops the first wave without any
        // error.
        Invoke("fistance", 5f);
        // Short far clip at the start; widened to 1000 at z -302 and narrowed to 300 at z -1295.
        cam1.farClipPlane = 165f;
    }

    public virtual void fistance()
    {
        if (naves)
        {
            // All three spawn at this object's position but take their rotation from Spawnenemies.
            Instantiate(this.Enemy1, base.transform.position, this.Spawnenemies.rotation);
            Instantiate(this.Enemy21, base.transform.position, this.Spawnenemies.rotation);
            Instantiate(this.nodo01, base.transform.position, this.Spawnenemies.rotation);
        }
    }

    public virtual void LateUpdate()
    {
        // Moving before the threshold checks means the checks below see this frame's new position.
        if (nomove && nomove2 && nomove3)
        {
            // Frame-rate independent: at ProjectileSpeed 5 and 60 fps, each frame moves about
            // 0.083 units.
            float distance = ProjectileSpeed * Time.deltaTime;
            myTransfrom.Translate(-Vector3.forward * distance, Space.Self);
        }

        // Thresholds compare world z while the motion is along local back, so they are crossed in
        // order of distance only when local forward points along world +z.
        if ((myTransfrom.position.z <= -65.0431f) && Once8)
        {
            if (naves)
                Instantiate(this.Enemy22, base.transform.position, this.Spawnenemies.rotation);
            Once8 = false;
        }

        if ((myTransfrom.position.z <= -141f) && Once10)
        {
            this.firstPlantas.SetActiveRecursively(true);
            Once10 = false;
        }

        // First pause: stops the scroll, enables the second camera and first video, and plays the
        // mini-boss track. AllAll clears Once so this runs only once, and continuee restarts the
        // scroll.
        if ((myTransfrom.position.z <= -228.296f) && Once)
        {
            nomove = false;
            this.cam2.camera.enabled = true;
            this.video.active = true;
            AudioManager.clip = SoundMiniBoss;
            AudioManager.Play();
            AllAll();
        }

        if ((myTransfrom.position.z <= -310f) && Once11)
        {
            if (naves)
                Instantiate(this.BeforeWaterFall, base.transform.position, Quaternion.identity);
            AudioManager.clip = SoundMiniBossbefore;
            AudioManager.Play();
            Once11 = false;
        }

        // Slows the scroll through TerrainSpeed. With the object unrotated, it covers 2 + 1 units
        // in two seconds and then crawls at 0.2 units per second, so the remaining 13.5 units to
        // the z -470 block take about 67.5 seconds.
        if ((myTransfrom.position.z <= -453.5f) && Once13)
        {
            StartCoroutine(TerrainSpeed());
            this.Terrain_script.enabled = false;
            Destroy(this.CosasTerrainOne);
            this.grupomontas1.SetActiveRecursively(true);
            if (naves)
            {
                Instantiate(this.torito, base.transform.position, Quaternion.identity);
                Instantiate(this.BeforeWaterFall, base.transform.position, Quaternion.identity);
            }
            Destroy(this.Firstwater);
            Once13 = false;
        }

        // moreSpeed ramps the scroll back up to 5; the same slow-then-fast pair repeats at z -775
        // and z -797.
        if ((myTransfrom.position.z <= -470f) && Once14)
        {
            StartCoroutine(moreSpeed());
            Destroy(this.grupomontas1);
            Once14 = false;
        }

        if ((myTransfrom.position.z <= -527f) && Once15)
        {
            Destroy(this.eliminarmonta1);
            Once15 = false;
        }

        if ((myTransfrom.position.z <= -775f) && Once17)
        {
            StartCoroutine(TerrainSpeed());
            AudioManager.clip = SoundcenterAvatar;
            AudioManager.Play();
            this.grupomontas3.SetActiveRecursively(true);
            Destroy(this.eliminarmonta2);
            Once17 = false;
        }

        if ((myTransfrom.position.z <= -797f) && Once18)
        {
            StartCoroutine(moreSpeed());
            Destroy(this.grupomontas3);
            Once18 = false;
        }

        // Start of the ice section: activates the third terrain, its water, walls and houses,
        // removes a mountain group and switches to the snow track.
        if ((myTransfrom.position.z <= -1054.055f) && Once12)
        {
            this.Terreno3.active = true;
            this.Terreno3agua.active = true;
            this.Murohielo.SetActiveRecursively(true);
            this.casashielo.SetActiveRecursively(true);
            this.eliminarhielo.SetActiveRecursively(true);
            Destroy(this.eliminarmonta3);
            AudioManager.clip = Soundsnow;
            AudioManager.Play();
            Once12 = false;
        }

        if ((myTransfrom.position.z <= -1295f) && Once2)
        {
            cam1.farClipPlane = 300f;
            AudioManager.clip = gregorian;
            AudioManager.Play();
            Destroy(this.Murohielo);
            Destroy(this.Terreno2);
            Once2 = false;
        }

        // Out of z order with the blocks around it; each block is independent and runs only on its
        // own flag and threshold.
        if ((myTransfrom.position.z <= -302f) && Once3)
        {
            cam1.farClipPlane = 1000f;
            this.Terreno2.SetActiveRecursively(true);
            Once3 = false;
        }

        if ((myTransfrom.position.z <= -467f) && Once7)
        {
            if (naves)
                Instantiate(this.Enemy3, base.transform.position, this.Spawnenemies.rotation);
            Once7 = false;
        }

        // Second pause, cleared through AllAll2. The next block lies one unit further on, so it
        // waits until continuee restarts the scroll, unless a single frame's step already covered
        // that unit.
        if ((myTransfrom.position.z <= -1362.497f) && Once4)
        {
            nomove2 = false;
            this.cam3.camera.enabled = true;
            this.video2.active = true;
            AudioManager.clip = SoundMiniBoss2;
            AudioManager.Play();
            AllAll2();
        }

        if ((myTransfrom.position.z <= -1363.497f) && Once6)
        {
            if (naves)
            {
                Instantiate(this.Xstriker, base.transform.position, this.Spawnenemies90.rotation);
                Instantiate(this.nodo01, base.transform.position, this.Spawnenemies.rotation);
            }
            AudioManager.clip = afterMiniboss2;
            AudioManager.Play();
            Destroy(this.eliminarhielo);
            Once6 = false;
        }

        if ((myTransfrom.position.z <= -1599f) && Once19)
        {
            this.Terreno4.SetActiveRecursively(true);
            this.AguaTerreno4.active = true;
            Destroy(this.casashielo);
            Once19 = false;
        }

        if ((myTransfrom.position.z <= -1835.542f) && Once20)
        {
            Destroy(this.Terreno3);
            if (naves)
                Instantiate(this.nodowater, base.transform.position, base.transform.rotation);
            AudioManager.clip = SoundcenterAvatar;
            AudioManager.Play();
            Once20 = false;
        }

        if ((myTransfrom.position.z <= -2046f) && Once21)
        {
            Terreno5.SetActiveRecursively(true);
            AudioManager.clip = Soundsnow;
            AudioManager.Play();
            Once21 = false;
        }

        if ((myTransfrom.position.z <= -2235.848f) && Once22)
        {
            Destroy(this.Terreno4);
            Once22 = false;
        }

        if ((myTransfrom.position.z <= -2422f) && Once23)
        {
            Destroy(this.AguaTerreno4);
            Destroy(this.jerusalen);
            Once23 = false;
        }

        // Final stop: clears the static nomove3, enables the boss camera and schedules the boss
        // track 11 seconds later through SoundBosses.
        if ((myTransfrom.position.z <= -2556.098f) && Once5)
        {
            AudioManager.clip = plantaEyes;
            AudioManager.Play();
            Invoke("SoundBosses", 11f);
            CamaraBoss.active = true;
            nomove3 = false;
            Once5 = false;
        }
    }

    /// <summary>
    /// Resumes the scroll after any pause by setting all three movement flags. Calling AllAll again
    /// keeps the first pause from firing a second time.
    /// </summary>
    public virtual void continuee()
    {
        AllAll();
        nomove = true;
        nomove2 = true;
        nomove3 = true;
    }

    public virtual void Minas()
    {
        SevenMines();
    }

    /// <summary>
    /// Spawns seven mines at this object's position and rotation. It uses the public field i as the
    /// loop counter, so i reads 7 afterwards.
    /// </summary>
    public virtual void SevenMines()
    {
        i = 0;
        while (i < 7)
        {
            Instantiate(this.EnemyMine, base.transform.position, base.transform.rotation);
            i++;
        }
    }
    public virtual void AllAll()
    {
        Once = false;
    }

    public virtual void AllAll2()
    {
        Once4 = false;
    }

    /// <summary>
    /// Ramp down: speed is 2 at once, 1 after one second and 0.2 after two, and the last value
    /// stays until something else changes it. If moreSpeed runs within those two seconds, whichever
    /// coroutine writes last wins.
    /// </summary>
    public virtual System.Collections.IEnumerator TerrainSpeed()
    {
        ProjectileSpeed = 2;
        yield return new WaitForSeconds(1f);
        ProjectileSpeed = 1;
        yield return new WaitForSeconds(1f);
        ProjectileSpeed = 0.2f;
    }

    /// <summary>
    /// Ramp up: speed is 1 at once, 2 after one second and 5 after two.
    /// </summary>
    public virtual System.Collections.IEnumerator moreSpeed()
    {
        ProjectileSpeed = 1;
        yield return new WaitForSeconds(1f);
        ProjectileSpeed = 2;
        yield return new WaitForSeconds(1f);
        ProjectileSpeed = 5;
    }

    public virtual void SoundBosses()
    {
        AudioManager.clip = BossSound;
        AudioManager.Play();
    }

    public virtual void Main()
    {
    }
}
