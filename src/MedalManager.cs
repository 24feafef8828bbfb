/*
 * Turns kill events into on-screen medal announcements. Each frame it reads static counters and
 * flags held by Bullet and Enemyy, plays the matching clip on the attached AudioSource, and raises
 * one of twelve image flags plus an optional text line for OnGUI to draw. Start must run first,
 * because it finds the powerupGUIText object and, for language 1, swaps every clip and spree
 * string for its alternate set. A multi-kill medal has two stages: an Active flag raises a
 * short-lived medal flag, and a separate impact flag picks the image.
 */
using UnityEngine;
using System;
using System.Collections;
 
[Serializable]
[ExecuteInEditMode]
public class MedalManager : MonoBehaviour
{
	public AudioClip DoubleSound;
	public AudioClip TripleSound;
	public AudioClip OverSound;
	public AudioClip KilltacularSound;
	public AudioClip KilltrocitySound;
	public AudioClip KillimanjaroSound;
	public AudioClip KilltastropheSound;
	public AudioClip KillingSpreeSound;
	public AudioClip KillingFrenzySound;
	public AudioClip RunningRiotSound;
	public AudioClip RampageSound;
	public AudioClip UntouchableSound;
	
	public AudioClip DoubleSound2;
	public AudioClip TripleSound2;
	public AudioClip OverSound2;
	public AudioClip KilltacularSound2;
	public AudioClip KilltrocitySound2;
	public AudioClip KillimanjaroSound2;
	public AudioClip KilltastropheSound2;
	public AudioClip KillingSpreeSound2;
	public AudioClip KillingFrenzySound2;
	public AudioClip RunningRiotSound2;
	public AudioClip RampageSound2;
	public AudioClip UntouchableSound2;
	
	public GUIText powerupText;

/// <summary>
/// Static, so these once-only guards are shared by every instance and survive scene loads. Nothing
/// in this class sets them back to true, so each spree announcement plays at most once while they
/// stay false.
/// </summary>
public static bool OnceSpree = true;
public static bool OnceKillingFrenzy = true;
public static bool OnceRunningRiot = true;
public static bool OnceRampage = true;
public static bool OnceUntouchable = true;

public Texture2D doublemuerte;
public Texture2D triplemuerte;
public Texture2D cuartamuerte;
public Texture2D quintamuerte;
public Texture2D sextamuerte;
public Texture2D septimamuerte;
public Texture2D octavamuerte;
public Texture2D Matanza;
public Texture2D imparable;
public Texture2D enlazona;
public Texture2D alboroto;
public Texture2D intocable;

/// <summary>
/// image1 to image7 pick a multi-kill picture drawn at 62% of screen height, and image8 to image12
/// pick a spree picture drawn at 52%. Each branch in Update sets one flag and clears the others in
/// its group.
/// </summary>
private bool image1;
private bool image2;
private bool image3;
private bool image4;
private bool image5;
private bool image6;
private bool image7;
private bool image8;
private bool image9;
private bool image10;
private bool image11;
private bool image12;

public int IdiomaSelect;
/// <summary>
/// Delay in seconds before an Invoke lowers a medal flag. Invoke runs on scaled time, so with the
/// default 0.01 a flag lasts about one frame at 60 fps (16.7 ms per frame).
/// </summary>
public float Timemultikil = 0.01f;

public bool Letras;

public string messajetwo;

public string KillingSpree = "Killing Spree";
public string KillingFrenzy = "KillingFrenzy";
public string RunningRiot = "RunningRiot";
public string Rampage = "Rampage";
public string Untouchable = "Untouchable";
	      
       
public virtual void Start ()
{
	// Encontrar texto de GUI cpn el nombre de "powerupGUIText"
	powerupText = GameObject.Find("powerupGUIText").GetComponent<GUIText>();
	powerupText.text = "";
	
	// GetInt returns 0 when the key was never saved, so the primary clips and default strings stay
	// in use unless 1 was stored.
	IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
			
// Overwrites the primary clip fields with the alternate set, so Update only ever plays the primary
// fields.
if (IdiomaSelect == 1) {
			DoubleSound 		   = 	DoubleSound2 ;
	     	TripleSound 		   = 	TripleSound2 ;
	     	OverSound 			   = 	OverSound2;
			KilltacularSound 	   = 	KilltacularSound2 ;
		 	KilltrocitySound 	   = 	KilltrocitySound2  ;
		 	KillimanjaroSound 	   = 	KillimanjaroSound2 ;
		 	KilltastropheSound 	   = 	KilltastropheSound2 ;
		 	KillingSpreeSound	   = 	KillingSpreeSound2 ;
		 	KillingFrenzySound 	   = 	KillingFrenzySound2 ;
	     	RunningRiotSound 	   = 	RunningRiotSound2;
	     	RampageSound 		   = 	RampageSound2 ;
	     	UntouchableSound 	   = 	UntouchableSound2 ;
	     	
	     	KillingSpree = "Matanza";
			KillingFrenzy = "Imparable";
			RunningRiot = "En la Zona";
			Rampage = "Alboroto";
			Untouchable = "Intocable";	
}
}


public virtual void Update ()
{
// While the game is paused, pending impact flags are dropped so their images are not shown when
// play resumes.
if (Time.timeScale == 0)
{
Enemyy.impacOne = false;
Enemyy.impactwo = false;
Enemyy.impacthree = false;
Enemyy.impactOver = false;
Enemyy.impactKilltacular = false;
Enemyy.impactKilltrocity = false;
Enemyy.impactKillimanjaro = false;
Enemyy.impactKilltastrophe = false;
}

// Each spree check needs Sprees at or past its threshold (50, 200, 400, 800, 1000), its Once flag
// still true and no clip playing. The branch clears every image flag except its own, which also
// removes any multi-kill picture.
if((Bullet.Sprees >= 50) && OnceSpree == true && !audio.isPlaying){

audio.clip = KillingSpreeSound;
audio.Play();
StartCoroutine(DisplayMessage(KillingSpree, 1));

image1 = false;
image2 = false;
image3 = false;
image4 = false;
image5 = false;
image6 = false;
image7 = false;
image8 = true;
image9 = false;
image10 = false;
image11 = false;
image12 = false;
OnceSpree = false;
}

if((Bullet.Sprees >= 200) && OnceKillingFrenzy == true && !audio.isPlaying){

audio.clip = KillingFrenzySound;
audio.Play();
StartCoroutine(DisplayMessage(KillingFrenzy, 1));

image1 = false;
image2 = false;
image3 = false;
image4 = false;
image5 = false;
image6 = false;
image7 = false;
image8 = false;
image9 = true;
image10 = false;
image11 = false;
image12 = false;
OnceKillingFrenzy = false;
}


if((Bullet.Sprees >= 400) && OnceRunningRiot == true && !audio.isPlaying){

audio.clip = RunningRiotSound;
audio.Play();
StartCoroutine(DisplayMessage(RunningRiot, 1));

image1 = false;
image2 = false;
image3 = false;
image4 = false;
image5 = false;
image6 = false;
image7 = false;
image8 = false;
image9 = false;
image10 = true;
image11 = false;
image12 = false;
OnceRunningRiot = false;
}


if((Bullet.Sprees >= 800) && OnceRampage == true && !audio.isPlaying){

audio.clip = RampageSound;
audio.Play();
StartCoroutine(DisplayMessage(Rampage, 1));

image1 = false;
image2 = false;
image3 = false;
image4 = false;
image5 = false;
image6 = false;
image7 = false;
image8 = false;
image9 = false;
image10 = false;
image11 = true;
image12 = false;
OnceRampage = false;
}

if((Bullet.Sprees >= 1000) && OnceUntouchable == true && !audio.isPlaying){

audio.clip = UntouchableSound;
audio.Play();
StartCoroutine(DisplayMessage(Untouchable, 1));

image1 = false;
image2 = false;
image3 = false;
image4 = false;
image5 = false;
image6 = false;
image7 = false;
image8 = false;
image9 = false;
image10 = false;
image11 = false;
image12 = true;
OnceUntouchable = false;
}




	// Each Active flag is consumed in the frame it is seen. Its medal flag is raised, an Invoke
	// schedules the matching Not method to lower it, and the Active flag is reset so the Invoke is
	// scheduled only once.
	if(Enemyy.OneActive)
	{
		Enemyy.medalOne = true;
		Invoke ("OneNot", Timemultikil);
		Enemyy.OneActive = false;
	}

	if(Enemyy.DoubleActive)
	{
		Enemyy.medaltwo = true;
		Invoke ("DoubleNot", Timemultikil);
		Enemyy.DoubleActive = false;
	}
				
	if(Enemyy.TripleActive)
	{
        // Raising the triple medal also lowers medaltwo, so the two-kill medal does not stay up
        // alongside it.
        Enemyy.medaltwo = false;
		Enemyy.medalthree = true;
        Invoke ("TripleNot", Timemultikil);
        Enemyy.TripleActive = false;
	}
	
	if(Enemyy.OverActive)
	{
        Enemyy.medaltwo = false;
        Enemyy.medalOver = true;
		Invoke ("OverNot", Timemultikil);
		Enemyy.OverActive = false;
	}
	
	if(Enemyy.KilltacularActive)
	{
		Enemyy.medalKilltacular = true;
		Invoke ("KilltacularNot", Timemultikil);
		Enemyy.KilltacularActive = false;
	}
	
	if(Enemyy.KilltrocityActive)
	{
		Enemyy.medalKilltrocity = true;
		Invoke ("KilltrocityNot", Timemultikil);
		Enemyy.KilltrocityActive = false;
	}
	
	if(Enemyy.KillimanjaroActive)
	{
		Enemyy.medalKillimanjaro = true;
		Invoke ("KillimanjaroNot", Timemultikil);
		Enemyy.KillimanjaroActive = false;
	}
		
	if(Enemyy.KilltastropheActive)
	{
		Enemyy.medalKilltastrophe = true;
		Invoke ("KilltastropheNot", Timemultikil);
		Enemyy.KilltastropheActive = false;
	}	
	
	
		// Impact branches run only while no clip is playing. Each clears its flag, shows one
		// multi-kill image and lowers the previous tier's medal flag. If impactwo and impactOver
		// are both set in one frame, both branches run and the later one wins, leaving image3
		// shown.
		if (Enemyy.impactwo && !audio.isPlaying)
		{
			Enemyy.impactwo = false;
			Enemyy.medalOne = false;
			image1 = true;
			image2 = false;
			image3 = false;
			image4 = false;
			image5 = false;
			image6 = false;
			image7 = false;
		}
		
		
		if (Enemyy.impacthree && !audio.isPlaying)
		{
			Enemyy.impacthree = false;
			image2 = true;
			image1 = false;
			image3 = false;
			image4 = false;
			image5 = false;
			image6 = false;
			image7 = false;
			Enemyy.medaltwo = false;
		}
		
		
		if (Enemyy.impactOver && !audio.isPlaying)
		{
			Enemyy.impactOver = false;
			image3 = true;
			image2 = false;
			image1 = false;
			image4 = false;
			image5 = false;
			image6 = false;
			image7 = false;
			Enemyy.medalthree = false;
		}
		
		
		if (Enemyy.impactKilltacular && !audio.isPlaying)
		{
			Enemyy.impactKilltacular = false;
			image4 = true;
			image2 = false;
			image3 = false;
			image1 = false;
			image5 = false;
			image6 = false;
			image7 = false;
			Enemyy.medalOver = false;
		}
		
		
		if (Enemyy.impactKilltrocity && !audio.isPlaying)
		{
			Enemyy.impactKilltrocity = false;
			image5 = true;
			image2 = false;
			image3 = false;
			image4 = false;
			image1 = false;
			image6 = false;
			image7 = false;
			Enemyy.medalKilltacular = false;
		}
		
		
		if (Enemyy.impactKillimanjaro && !audio.isPlaying)
		{
			Enemyy.impactKillimanjaro = false;
			image6 = true;
			image2 = false;
			image3 = false;
			image4 = false;
			image5 = false;
			image1 = false;
			image7 = false;
			Enemyy.medalKilltrocity = false;
		}
		
		if (Enemyy.impactKilltastrophe && !audio.isPlaying)
		{
			Enemyy.impactKilltastrophe = false;
			Enemyy.medalKillimanjaro = false;
			image7 = true;
			image2 = false;
			image3 = false;
			image4 = false;
			image5 = false;
			image6 = false;
			image1 = false;
		}
	
}

/// <summary>
/// Invoke calls these by name, so each name must match the string passed to Invoke in Update.
/// </summary>
public virtual void OneNot()    { Enemyy.medalOne = false;      }
public virtual void DoubleNot() { Enemyy.medaltwo = false;      }
public virtual void TripleNot() { Enemyy.medalthree = false;    }
public virtual void OverNot()   { Enemyy.medalOver = false;     }
public virtual void KilltacularNot() {   Enemyy.medalKilltacular = false;   }
public virtual void KilltrocityNot() {   Enemyy.medalKilltrocity = false;   }
public virtual void KillimanjaroNot() {  Enemyy.medalKillimanjaro = false;  }
public virtual void KilltastropheNot() { Enemyy.medalKilltastrophe = false; }

/// <summary>
/// OnGUI shows messajetwo while Letras is true. Letras turns false after the given seconds of
/// scaled time, which is one second for every call in this class.
/// </summary>
public virtual IEnumerator DisplayMessage (string message, int seconds) 
{
	messajetwo = message;
	Letras = true;
    yield return new WaitForSeconds(seconds);
	message=""; 
	Letras = false;	
}

/// <summary>
/// Every box starts at 1.5% of screen width and is 10% of width by 10% of height. On a 1920x1080
/// screen each box is 192x108, with the text at y 453.6, the spree image at y 561.6 and the
/// multi-kill image at y 669.6.
/// </summary>
public virtual void OnGUI()
{
if (Letras)
        GUI.Label (new Rect (Screen.width * 0.015f, Screen.height * 0.42f, Screen.width * 0.1f, Screen.height * 0.1f), messajetwo);
		
	if (image1)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.62f, Screen.width * 0.1f, Screen.height * 0.1f), doublemuerte);
	
	if (image2)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.62f, Screen.width * 0.1f, Screen.height * 0.1f), triplemuerte);
	
	if (image3)
        GUI.Label (new Rect (Screen.width * 0.015f, Screen.height * 0.62f, Screen.width * 0.1f, Screen.height * 0.1f), cuartamuerte);
		
	if (image4)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.62f, Screen.width * 0.1f, Screen.height * 0.1f), quintamuerte);
	
	if (image5)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.62f, Screen.width * 0.1f, Screen.height * 0.1f), sextamuerte);
	
	if (image6)
        GUI.Label (new Rect (Screen.width * 0.015f, Screen.height * 0.62f, Screen.width * 0.1f, Screen.height * 0.1f), septimamuerte);
		
	if (image7)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.62f, Screen.width * 0.1f, Screen.height * 0.1f), octavamuerte);
		
	// Spree images use their own slot above the multi-kill slot, and multi-kill branches never
	// clear image8 to image12, so both kinds of picture can be on screen together.
	if (image8)
        GUI.Label (new Rect (Screen.width * 0.015f, Screen.height * 0.52f, Screen.width * 0.1f, Screen.height * 0.1f), Matanza);
	
	if (image9)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.52f, Screen.width * 0.1f, Screen.height * 0.1f), imparable);
	
	if (image10)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.52f, Screen.width * 0.1f, Screen.height * 0.1f), enlazona);
	
	if (image11)
        GUI.Label (new Rect (Screen.width * 0.015f, Screen.height * 0.52f, Screen.width * 0.1f, Screen.height * 0.1f), alboroto);
		
	if (image12)
        GUI.Label(new Rect (Screen.width * 0.015f, Screen.height * 0.52f, Screen.width * 0.1f, Screen.height * 0.1f), intocable);
}

public virtual void Main () {
}
}
