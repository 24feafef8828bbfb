/*
 * Reads two energy abilities from input each frame. Fire2 fires a pulse that costs 1 energy and
 * adds 10 to two static counters, and Fire3 raises the Escudo shield. Static lock flags block
 * reuse until Invoke callbacks clear them: 3 seconds for the pulse and 10 for the shield. Blind
 * starts a flicker and a sound at 8 seconds. Playerscript on the same object supplies the energy
 * and death state, and death clears both locks.
 */
using System;
using UnityEngine;

[Serializable]
public class Pulselectro : MonoBehaviour
{
    public Transform PulsoObject;
    public GameObject Escudo;
    public Playerscript ThisSpace;
    /// <summary>
    /// These locks are static, so every Pulselectro instance shares them.
    /// </summary>
    public static bool electrostop;
    public static bool electrostopTwo;
    private Transform myTransfrom;
    public scoreBoard theScoreBoard;
    public bool _blin;
    public AudioClip sonido;
    
    public virtual void Start()
    {
        theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
        ThisSpace = (Playerscript) GetComponent(typeof(Playerscript));
        myTransfrom = transform;
        Escudo.SetActiveRecursively(false);
    }
    
    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire2") && !(ThisSpace.energy < 1) && !ThisSpace.diePlayer && !electrostop)
        {
            PulsoOnline();
            ThisSpace.energy = ThisSpace.energy - 1;
            scoreBoard.kills = scoreBoard.kills + 10;
            Bullet.Sprees = Bullet.Sprees + 10;
        }
        
        // Only 0.8 energy is required but a full 1 is subtracted. Clamp01 keeps the result between
        // 0 and 1, so 0.9 energy drops to 0.
        if (Input.GetButtonDown("Fire3") && !(ThisSpace.energy < 0.8f) && !ThisSpace.diePlayer && !electrostopTwo)
        {
            EscudoOnline();
            ThisSpace.energy = Mathf.Clamp01(ThisSpace.energy - 1);
        }
        
        // Toggling the renderer 25 times, an odd count, leaves its visibility flipped once per
        // frame while _blin is set.
        if (_blin)
        {
            for (int i = 1; i <= 5; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    Escudo.renderer.enabled = !Escudo.renderer.enabled;
                }
            }
        }
        
        // KillOut runs every frame while the player is dead, hiding the shield and clearing both
        // locks.
        if (ThisSpace.diePlayer)
        {
            KillOut();
        }
    }
    
    public virtual void PulsoNO()
    {
        electrostop = false;
    }
    
    public virtual void ElectroNO()
    {
        _blin = false;
        Escudo.renderer.enabled = true;
        electrostopTwo = false;
        Escudo.SetActiveRecursively(false);
    }
    
    public virtual void Blind()
    {
        _blin = true;
        if (!audio.isPlaying)
        {
            audio.clip = sonido;
            audio.Play();
        }
    }
    
    public virtual void KillOut()
    {
        Escudo.SetActiveRecursively(false);
        electrostopTwo = false;
        electrostop = false;
    }
    
    public virtual void PulsoOnline()
    {
        UnityEngine.Object.Instantiate(PulsoObject, myTransfrom.position, myTransfrom.rotation);
        electrostop = true;
        Invoke("PulsoNO", 3f);
    }
    
    public virtual void EscudoOnline()
    {
        Escudo.SetActiveRecursively(true);
        electrostopTwo = true;
        // Blind fires 2 seconds before ElectroNO, so the shield flickers for its last 2 seconds.
        // ElectroNO then stops the flicker and leaves the renderer enabled for the next
        // activation.
        Invoke("ElectroNO", 10f);
        Invoke("Blind", 8f);
    }
}
