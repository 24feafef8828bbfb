/*
 * Runs a timed, voiced conversation whose subtitles appear letter by letter in an on-screen window
 * with a speaker portrait. LateUpdate watches this object's z position and two boss objects, and
 * starts each exchange once, guarded by the Once flags. Each step sets a clip, a line of text and
 * a portrait timer, then schedules the next step by name with Invoke. AddText and TypeText write
 * into currentWord, the activeDialogue coroutines switch the image flags, and OnGUI draws
 * whichever portrait is on. The last exchange shows the credits and loads the next scene.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class DialogueManagerENG : MonoBehaviour
{
	/// <summary>
	/// Seconds between typed letters; with 0.2 a 20-character line needs 20 × 0.2 = 4 s to finish
	/// typing.
	/// </summary>
	public float letterPause;
	/// <summary>
	/// The line being typed; TypeText compares against it to notice that a newer line has replaced
	/// it.
	/// </summary>
	public string word;
	/// <summary>
	/// Subtitle table read by fixed index up to 74, so it needs at least 75 entries; some indices,
	/// such as 5 and 13, are never read.
	/// </summary>
	public string[] dialogos;
	/// <summary>
	/// The text typed so far, shown by the window label; every step clears it before a new line
	/// starts.
	/// </summary>
	string currentWord = string.Empty;
	/// <summary>
	/// Window rectangle; OnGUI stores the value GUI.Window returns so it persists between frames.
	/// </summary>
	private Rect window;
	private Vector2 scrollPosition;
	public GUISkin skin;
	public Texture2D dialogo1;
	public Texture2D dialogo2;
	public Texture2D dialogo3;
	public Texture2D dialogo4;
	/// <summary>
	/// Portrait flags driven by activeDialogue1, 2 and 3; the label and its portrait are drawn only
	/// while a flag is set.
	/// </summary>
	private bool image1;
	private bool image2;
	private bool image3;
	private Transform myTransform;
	/// <summary>
	/// One-shot guards, one per trigger in LateUpdate; each is cleared when its exchange starts so
	/// it never repeats while this component lives.
	/// </summary>
	public bool Once1;
	public bool Once2;
	public bool Once3;
	public bool Once4;
	public bool Once5;
	public bool Once6;
	public bool Once7;
	public bool Once8;
	public bool Once9;
	public bool Once10;
	/// <summary>
	/// Boss2 must be assigned, because its active flag is read every frame without a null check.
	/// </summary>
	public GameObject Boss2;
	/// <summary>
	/// Boss3 is tested through Unity's object-to-bool conversion, which is false both when the
	/// field is empty and after the object has been destroyed.
	/// </summary>
	public GameObject Boss3;
	public GameObject Creditos;
	public GameObject Videofinal;
	/// <summary>
	/// Language choice read from PlayerPrefs; the value 1 turns this component off in Start.
	/// </summary>
	public int IdiomaSelect;
	/// <summary>
	/// Clips read by fixed index up to 61, so at least 62 entries are needed; index 18 is played by
	/// both turret steps.
	/// </summary>
	public AudioClip[] Audios;
	private AudioSource AudioManager;
	/// <summary>
	/// Must carry an AudioSource; Start fetches it and every step plays through it.
	/// </summary>
	public GameObject ContenedorAudio;

	/// <summary>
	/// Default values; serialized values set in the Unity inspector replace them when the component
	/// is loaded.
	/// </summary>
	public DialogueManagerENG()
	{
		letterPause = 0.2f;
		word = "Test";
		dialogos = new string[]
		{
			"Aquidialogos"
		};
		Once1 = true;
		Once2 = true;
		Once3 = true;
		Once4 = true;
		Once5 = true;
		Once6 = true;
		Once7 = true;
		Once8 = true;
		Once9 = true;
		Once10 = true;
	}
	public virtual void Start()
	{
		// GetInt returns 0 when the key has never been saved, so the component stays enabled by
		// default.
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		AudioManager = (AudioSource)ContenedorAudio.GetComponent(typeof(AudioSource));
		if (IdiomaSelect == 1)
		{
			// Disabling stops LateUpdate and OnGUI, so none of the exchanges ever starts.
			enabled = false;
		}
		myTransform = transform;
		// The window sits at the bottom left; on 1920×1080 it is x 1.92, y 885.6, 768 wide and 432
		// tall, so it extends below the screen edge.
		window = new Rect(Screen.width * 0.001f, Screen.height * 0.82f, Screen.width * 0.4f, Screen.height * 0.4f);
	}
	/// <summary>
	/// Thresholds fall from -1.35 to -2556.098 along z, so moving toward negative z fires them in
	/// order; a large jump in one frame can fire several, and the block checked last then owns word
	/// and currentWord.
	/// </summary>
	public virtual void LateUpdate()
	{
		// The negated comparison means z <= -1.35; this first trigger needs no clear of
		// currentWord because the text is still empty.
		if (!(myTransform.position.z > -1.35f) && Once1)
		{
			AddText(dialogos[0]);
			StartCoroutine(activeDialogue1(3));
			Invoke("RespuestasSantos", 3);
			// A clip plays only if the source is idle, so a step that arrives while an earlier
			// clip is still playing shows its text without its voice.
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[0];
				AudioManager.Play();
			}
			// Cleared after everything is scheduled; the Invoke three seconds later continues the
			// exchange even though this block never runs again.
			Once1 = false;
		}
		if (!(myTransform.position.z > -184) && Once2)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[5];
				AudioManager.Play();
			}
			// Clearing before AddText restarts the label; the old TypeText stops at its next
			// letter because word no longer equals the string it was given.
			currentWord = string.Empty;
			StartCoroutine(activeDialogue1(4));
			Invoke("RespuestasSantos3", 4);
			AddText(dialogos[6]);
			Once2 = false;
		}
		if (!(myTransform.position.z > -435) && Once3)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[12];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			StartCoroutine(activeDialogue2(3));
			Invoke("RespuestaShaina6", 3);
			AddText(dialogos[14]);
			Once3 = false;
		}
		if (!(myTransform.position.z > -1195) && Once4)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[17];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			StartCoroutine(activeDialogue1(4));
			Invoke("RespuestaTorreta1", 4);
			AddText(dialogos[20]);
			Once4 = false;
		}
		if (!(myTransform.position.z > -1287) && Once5)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[22];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			StartCoroutine(activeDialogue1(3));
			Invoke("RespuestasSantos9", 3);
			AddText(dialogos[26]);
			Once5 = false;
		}
		if (!(myTransform.position.z > -1747) && Once6)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[28];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			StartCoroutine(activeDialogue1(2));
			Invoke("RespuestasSantos12", 2);
			AddText(dialogos[33]);
			Once6 = false;
		}
		if (!(myTransform.position.z > -2556.098f) && Once7)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[34];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			StartCoroutine(activeDialogue1(5));
			Invoke("RespuestasSantos15", 5);
			AddText(dialogos[40]);
			Once7 = false;
		}
		// Fires on the first frame Boss2 is active, independent of position.
		if (Boss2.active && Once8)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[40];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			StartCoroutine(activeDialogue2(5));
			Invoke("RespuestaShaina17", 5);
			AddText(dialogos[47]);
			Once8 = false;
		}
		// Fires once Boss3 exists and is active; the Boss3 check first keeps a destroyed or empty
		// Boss3 from being dereferenced.
		if (Boss3 && Boss3.active && Once9)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[47];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			StartCoroutine(activeDialogue1(4));
			Invoke("RespuestasSantos21", 4);
			AddText(dialogos[55]);
			Once9 = false;
		}
		// Fires when Boss3 is destroyed, and on the first frame if the field was never assigned;
		// this starts the chain that ends in Credits.
		if (!Boss3 && Once10)
		{
			if (!AudioManager.isPlaying)
			{
				AudioManager.clip = Audios[54];
				AudioManager.Play();
			}
			currentWord = string.Empty;
			// Replaces the third portrait for the rest of the session, so activeDialogue3 shows
			// dialogo4 from now on.
			dialogo3 = dialogo4;
			StartCoroutine(activeDialogue3(6));
			Invoke("RespuestaShaina24", 6);
			AddText(dialogos[63]);
			Once10 = false;
		}
	}
	/// <summary>
	/// Each step has the same shape: play its clip, replace the text, show one portrait for N
	/// seconds, and Invoke the next step after the same N, so portraits 1 and 2 alternate without
	/// overlap.
	/// </summary>
	public virtual void RespuestasSantos()
	{
		currentWord = string.Empty;
		AddText(dialogos[1]);
		StartCoroutine(activeDialogue2(7));
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[1];
			AudioManager.Play();
		}
		// The method name is matched by string at run time, so renaming a step silently breaks the
		// chain at that point.
		Invoke("RespuestaShaina", 7);
	}
	public virtual void RespuestaShaina()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[2];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[2]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos2", 5);
	}
	public virtual void RespuestasSantos2()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[3];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[3]);
		StartCoroutine(activeDialogue2(5));
		Invoke("RespuestaShaina2", 5);
	}
	public virtual void RespuestaShaina2()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[4];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		// With no Invoke, this exchange ends here; the label disappears once activeDialogue1
		// clears image1 after 5 s.
		AddText(dialogos[4]);
		StartCoroutine(activeDialogue1(5));
	}
	public virtual void RespuestasSantos3()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[6];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[7]);
		StartCoroutine(activeDialogue2(2));
		Invoke("RespuestaShaina3", 2);
	}
	public virtual void RespuestaShaina3()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[7];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[8]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos4", 5);
	}
	public virtual void RespuestasSantos4()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[8];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[9]);
		StartCoroutine(activeDialogue2(4));
		Invoke("RespuestaShaina4", 4);
	}
	public virtual void RespuestaShaina4()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[9];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[10]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos5", 4);
	}
	public virtual void RespuestasSantos5()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[10];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[11]);
		StartCoroutine(activeDialogue2(5));
		Invoke("RespuestaShaina5", 5);
	}
	public virtual void RespuestaShaina5()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[11];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[12]);
		StartCoroutine(activeDialogue1(4));
	}
	public virtual void RespuestaShaina6()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[13];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[15]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos6", 4);
	}
	public virtual void RespuestasSantos6()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[14];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[16]);
		StartCoroutine(activeDialogue2(5));
		Invoke("RespuestaShaina7", 5);
	}
	public virtual void RespuestaShaina7()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[15];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[17]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos7", 4);
	}
	public virtual void RespuestasSantos7()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[16];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[18]);
		StartCoroutine(activeDialogue2(7));
	}
	/// <summary>
	/// The turret steps use the third portrait; RespuestaTorreta2 repeats the same clip and text as
	/// this step.
	/// </summary>
	public virtual void RespuestaTorreta1()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[18];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[21]);
		StartCoroutine(activeDialogue3(2));
		Invoke("RespuestaShaina8", 2);
	}
	public virtual void RespuestaShaina8()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[19];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[22]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestaTorreta2", 4);
	}
	public virtual void RespuestaTorreta2()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[18];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[21]);
		StartCoroutine(activeDialogue3(2));
		Invoke("RespuestaShaina9", 2);
	}
	public virtual void RespuestaShaina9()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[20];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[23]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos8", 4);
	}
	public virtual void RespuestasSantos8()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[21];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[24]);
		StartCoroutine(activeDialogue2(4));
	}
	public virtual void RespuestasSantos9()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[23];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[27]);
		StartCoroutine(activeDialogue2(4));
		Invoke("RespuestaShaina11", 4);
	}
	public virtual void RespuestaShaina11()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[24];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[28]);
		StartCoroutine(activeDialogue1(3));
		Invoke("RespuestasSantos10", 3);
	}
	public virtual void RespuestasSantos10()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[25];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[29]);
		StartCoroutine(activeDialogue2(6));
		Invoke("RespuestaShaina12", 6);
	}
	public virtual void RespuestaShaina12()
	{
		// Unlike the other steps, this one plays without checking isPlaying, so it cuts off any
		// clip still playing.
		AudioManager.clip = Audios[26];
		AudioManager.Play();
		currentWord = string.Empty;
		AddText(dialogos[30]);
		StartCoroutine(activeDialogue1(1));
		Invoke("RespuestasSantos11", 1);
	}
	/// <summary>
	/// The only step that sets no clip, so its line is shown silently.
	/// </summary>
	public virtual void RespuestasSantos11()
	{
		currentWord = string.Empty;
		AddText(dialogos[31]);
		StartCoroutine(activeDialogue2(4));
		Invoke("RespuestaShaina50", 4);
	}
	public virtual void RespuestaShaina50()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[27];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		// Reads index 74, the highest index used in the table.
		AddText(dialogos[74]);
		StartCoroutine(activeDialogue1(3));
	}
	public virtual void RespuestasSantos12()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[29];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[34]);
		StartCoroutine(activeDialogue2(2));
		Invoke("RespuestaShaina13", 2);
	}
	public virtual void RespuestaShaina13()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[30];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[35]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos13", 5);
	}
	public virtual void RespuestasSantos13()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[31];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[36]);
		StartCoroutine(activeDialogue2(4));
		Invoke("RespuestaShaina14", 4);
	}
	public virtual void RespuestaShaina14()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[32];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[37]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos14", 4);
	}
	public virtual void RespuestasSantos14()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[33];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[38]);
		StartCoroutine(activeDialogue2(4));
	}
	public virtual void RespuestasSantos15()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[35];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[41]);
		StartCoroutine(activeDialogue2(3));
		Invoke("RespuestaShaina15", 3);
	}
	public virtual void RespuestaShaina15()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[36];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[42]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos16", 4);
	}
	public virtual void RespuestasSantos16()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[37];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[43]);
		StartCoroutine(activeDialogue2(3));
		Invoke("RespuestaShaina16", 3);
	}
	public virtual void RespuestaShaina16()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[38];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[44]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos17", 4);
	}
	public virtual void RespuestasSantos17()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[39];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[45]);
		StartCoroutine(activeDialogue2(4));
	}
	public virtual void RespuestaShaina17()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[41];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[48]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos18", 5);
	}
	public virtual void RespuestasSantos18()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[42];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[49]);
		StartCoroutine(activeDialogue2(3));
		Invoke("RespuestaShaina19", 3);
	}
	public virtual void RespuestaShaina19()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[43];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[50]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos19", 5);
	}
	public virtual void RespuestasSantos19()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[44];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[51]);
		StartCoroutine(activeDialogue2(3));
		Invoke("RespuestaShaina20", 3);
	}
	public virtual void RespuestaShaina20()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[45];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[52]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos20", 5);
	}
	public virtual void RespuestasSantos20()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[46];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[53]);
		StartCoroutine(activeDialogue2(2));
	}
	public virtual void RespuestasSantos21()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[48];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[56]);
		StartCoroutine(activeDialogue2(2));
		Invoke("RespuestaShaina21", 2);
	}
	public virtual void RespuestaShaina21()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[49];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[57]);
		StartCoroutine(activeDialogue1(4));
		Invoke("RespuestasSantos22", 4);
	}
	public virtual void RespuestasSantos22()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[50];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[58]);
		StartCoroutine(activeDialogue2(5));
		Invoke("RespuestaShaina22", 5);
	}
	public virtual void RespuestaShaina22()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[51];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[59]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos23", 5);
	}
	public virtual void RespuestasSantos23()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[52];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[60]);
		StartCoroutine(activeDialogue2(2));
		Invoke("RespuestaShaina23", 2);
	}
	public virtual void RespuestaShaina23()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[53];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[61]);
		StartCoroutine(activeDialogue1(3));
	}
	public virtual void RespuestaShaina24()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[55];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[64]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestaDarwin1", 5);
	}
	public virtual void RespuestaDarwin1()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[56];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[65]);
		StartCoroutine(activeDialogue3(7));
		Invoke("RespuestasSantos24", 7);
	}
	public virtual void RespuestasSantos24()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[57];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[66]);
		StartCoroutine(activeDialogue2(4));
		// The portrait lasts 4 s but the next step waits 13 s, so the window is empty for 9 s in
		// between.
		Invoke("RespuestasSantos25", 13);
	}
	public virtual void RespuestasSantos25()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[58];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[69]);
		StartCoroutine(activeDialogue2(7));
		Invoke("RespuestaShaina25", 7);
	}
	public virtual void RespuestaShaina25()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[59];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[70]);
		StartCoroutine(activeDialogue1(5));
		Invoke("RespuestasSantos26", 5);
	}
	public virtual void RespuestasSantos26()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[60];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[71]);
		StartCoroutine(activeDialogue2(8));
		Invoke("RespuestaShaina26", 8);
	}
	public virtual void RespuestaShaina26()
	{
		if (!AudioManager.isPlaying)
		{
			AudioManager.clip = Audios[61];
			AudioManager.Play();
		}
		currentWord = string.Empty;
		AddText(dialogos[72]);
		StartCoroutine(activeDialogue1(7));
		Invoke("Credits", 7);
	}
	/// <summary>
	/// Reached only at the end of the chain that begins when Boss3 disappears.
	/// </summary>
	public virtual void Credits()
	{
		// Turns on the credits object and all its children, then removes Videofinal.
		Creditos.SetActiveRecursively(true);
		UnityEngine.Object.Destroy(Videofinal.gameObject);
		Invoke("FinalScene", 2);
	}
	public virtual void FinalScene()
	{
		// Loads the next scene in build order 2 s after the credits appear, which ends this
		// component together with its scene.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	/// <summary>
	/// Sets word first, because TypeText reads its characters from the field and compares the field
	/// with the argument.
	/// </summary>
	public virtual void AddText(string newText)
	{
		DialogueManagerENG manager = this;
		word = newText;
		manager.StartCoroutine(TypeText(word));
	}
	/// <summary>
	/// Appends one character per letterPause to currentWord; it checks before each letter whether
	/// word still equals compareWord and stops as soon as a newer line has been set.
	/// </summary>
	private IEnumerator TypeText(string compareWord)
	{
		int i = 0;
		char[] charArray = word.ToCharArray();
		int length = charArray.Length;
		while (i < length)
		{
			// The check compares string values, so if the same text were set twice in a row, both
			// typers would continue and each letter would be added twice.
			if (word != compareWord)
			{
				break;
			}
			// Appends to whatever is already in currentWord, so callers must clear it before
			// starting a new line.
			currentWord += charArray[i];
			yield return new WaitForSeconds(letterPause);
			i++;
		}
	}
	/// <summary>
	/// Runs every GUI event and always draws the window; it stays empty while no image flag is set.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = skin;
		// Window id 5 identifies this window to IMGUI; the empty title leaves the skin's frame
		// without a caption.
		window = GUI.Window(5, window, new GUI.WindowFunction(GlobalChatWindow), string.Empty);
	}
	/// <summary>
	/// All three branches use identical rectangles, so if two flags were on at once, both portraits
	/// would be drawn in the same place, the later on top.
	/// </summary>
	public virtual void GlobalChatWindow(int id)
	{
		GUILayout.BeginVertical();
		if (image1)
		{
			// The label starts at 10 % of screen height inside the window, and the portrait is
			// drawn after it, so the portrait covers it wherever the two overlap.
			GUI.Label(new Rect(10, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), currentWord);
			GUI.DrawTexture(new Rect(0, Screen.height * 0.0001f, Screen.width * 0.4f, Screen.height * 0.2f), dialogo1);
		}
		if (image2)
		{
			GUI.Label(new Rect(10, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), currentWord);
			GUI.DrawTexture(new Rect(0, Screen.height * 0.0001f, Screen.width * 0.4f, Screen.height * 0.2f), dialogo2);
		}
		if (image3)
		{
			GUI.Label(new Rect(10, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), currentWord);
			GUI.DrawTexture(new Rect(0, Screen.height * 0.0001f, Screen.width * 0.4f, Screen.height * 0.2f), dialogo3);
		}
		GUILayout.EndVertical();
		// The scroll view holds no content; its position is set to a very large y after each call.
		scrollPosition = GUILayout.BeginScrollView(scrollPosition);
		GUILayout.EndScrollView();
		scrollPosition.y = 1000000;
	}
	/// <summary>
	/// Shows portrait 1 for Seconds and then hides it; an earlier, still-running call clears the
	/// flag at its own end, which can cut a later one short.
	/// </summary>
	public virtual IEnumerator activeDialogue1(int Seconds)
	{
		image1 = true;
		yield return new WaitForSeconds(Seconds);
		image1 = false;
	}
	public virtual IEnumerator activeDialogue2(int Seconds)
	{
		image2 = true;
		yield return new WaitForSeconds(Seconds);
		image2 = false;
	}
	public virtual IEnumerator activeDialogue3(int Seconds)
	{
		image3 = true;
		yield return new WaitForSeconds(Seconds);
		image3 = false;
	}
	/// <summary>
	/// Destroying the object also stops its coroutines and pending Invoke calls, so any running
	/// conversation ends.
	/// </summary>
	public virtual void Extermination()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
	public virtual void Main()
	{
	}
}
