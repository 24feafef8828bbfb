/*
 * Runs two timed abilities from input: Fire2 spends energy on a beam, and Fire3 spends energy on a
 * shield. Each start method schedules its later phases with Invoke, and a matching off method ends
 * it. The once and Escudostop flags block a restart until that off method runs.
 */
using UnityEngine;

[System.Serializable]
public class RayheldActive : MonoBehaviour
{

	public Transform RayHeld1Object;

	public GameObject RayHeld3Object;
	public GameObject RayHeld;

	public GameObject Escudo;

	public Playerscript ThisSpace;
	/// <summary>
	/// Static, so it is shared by every instance; it is true from beam start until RayHeldNO runs
	/// at 8 seconds.
	/// </summary>
	public static bool electrostop;
	public static bool electrostopTwo;
	private Transform myTransfrom;
	public scoreBoard theScoreBoard;
	public ParticleEmitter hitParticles;
	public bool once = true;

	public bool _blin;

	private bool Escudostop;

	public AudioClip sonido;

	public virtual void  Start()
	{

		if (hitParticles)
			hitParticles.emit = false;

		theScoreBoard = (scoreBoard)GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));

		ThisSpace = (Playerscript)GetComponent(typeof(Playerscript));

		myTransfrom = transform;

		RayHeld.SetActiveRecursively(false);
		RayHeld3Object.active = false;
		Escudo.SetActiveRecursively(false);

	}

	public virtual void  Update()
	{

		if (Input.GetButtonDown("Fire2") && ThisSpace.energy >= 1 && once && !ThisSpace.diePlayer)
		{
			once = false;
			RayHeldOnline();
			ThisSpace.energy -= 1;
		}


		if (Input.GetButtonDown("Fire3") && ThisSpace.energy >= 0.8f && !ThisSpace.diePlayer && !Escudostop)
		{

			EscudoOnline();
			ThisSpace.energy = Mathf.Clamp01(ThisSpace.energy - 1);

		}


		// Runs every frame while the player is dead, so the abilities stay hidden.
		if (ThisSpace.diePlayer)
			KillOut();

		if (_blin == true)
		{

			// 5 times 5 gives 25 toggles per frame, an odd count, so the shield renderer flips
			// once each frame while _blin is set.
			for (int ii = 1; ii <= 5; ii++)
			{


				for (int jj = 1; jj <= 5; jj++)
				{
					Escudo.renderer.enabled = !Escudo.renderer.enabled;
				}

			}

		}
	}


	public virtual void RayHeldNO()
	{
		RayHeld.SetActiveRecursively(false);
		once = true;
		electrostop = false;

	}


	public virtual void EscudoNO()
	{
		_blin = false;
		// Restores visibility, because blinking may have left the renderer off.
		Escudo.renderer.enabled = true;

		Escudostop = false;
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



	public virtual void  KillOut()
	{
		hitParticles.emit = false;

		RayHeld3Object.active = false;
		RayHeld.SetActiveRecursively(false);
		Escudo.SetActiveRecursively(false);
		Escudostop = false;

	}


	public virtual void  RayHeldOnline()
	{
		RayHeld3Object.active = true;

		// Beam timeline in seconds: particles at 0.2, beam and projectile at 1, shutdown and
		// re-arm at 8.
		Invoke("Plasma", 0.2f);
		Invoke("Onda", 1);

		electrostop = true;
		Invoke("RayHeldNO", 8);



	}



	public virtual void Plasma()
	{

		hitParticles.Emit();

	}



	public virtual void Onda()
	{
		hitParticles.emit = false;
		RayHeld3Object.active = false;

		RayHeld.SetActiveRecursively(true);

		Instantiate(RayHeld1Object, myTransfrom.position, myTransfrom.rotation);
	}




	public virtual void  EscudoOnline()
	{
		Escudo.SetActiveRecursively(true);

		Escudostop = true;
		Invoke("EscudoNO", 6);
		// The shield blinks with its warning sound from 4 seconds until it switches off at 6.
		Invoke("Blind", 4);

	}
}
