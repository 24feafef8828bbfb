/*
 * Runs a timed, voiced dialogue sequence with a typewriter text box and a speaker portrait, ending
 * in the credits and the next scene. Each frame LateUpdate checks how far the object has moved
 * along negative z and whether two boss objects are active or destroyed, and starts each of ten
 * conversations at most once. A conversation is a chain of methods, each scheduled by name with
 * Invoke. Each step plays a clip from Audios, types a line from dialogos into currentWord, and
 * raises one of three portrait flags for a few seconds. OnGUI then draws whichever portraits are
 * raised, along with the text typed so far. Conversations share one AudioSource, one text buffer
 * and the three flags, so overlapping chains interleave their lines.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

#pragma warning disable 168, 219
#pragma warning disable 414
[Serializable]
public class DialogueManager : MonoBehaviour
{
    /// <summary>
    /// Seconds between typed characters. With 0.2, a 10-character line takes about 2 seconds to
    /// appear in full.
    /// </summary>
    public float letterPause;

    /// <summary>
    /// Latest text passed to AddText. TypeText compares against it, so a newer line stops any older
    /// typewriter still running.
    /// </summary>
    public string word;

    public string[] dialogos;

    /// <summary>
    /// Text typed so far and shown by GlobalChatWindow. Each step clears it before adding new text,
    /// so the next typewriter starts from empty.
    /// </summary>
    private string currentWord;

    /// <summary>
    /// Window rectangle. Start sizes it from the screen, and OnGUI stores back what GUI.Window
    /// returns.
    /// </summary>
    private Rect window;

    private Vector2 scrollPosition;

    public GUISkin skin;

    public Texture2D dialogo1;

    public Texture2D dialogo2;

    public Texture2D dialogo3;

    public Texture2D dialogo4;

    /// <summary>
    /// When set, GlobalChatWindow draws dialogo1 and the current text. activeDialogue1 sets it and
    /// clears it; image2 and image3 pair with dialogo2 and dialogo3 the same way.
    /// </summary>
    private bool image1;

    private bool image2;

    private bool image3;
    private Transform myTransform;

    /// <summary>
    /// One-shot guards for the ten LateUpdate triggers. The constructor sets each to true, and each
    /// trigger clears its own. Being public and serialized, an Inspector value of false keeps that
    /// conversation from ever starting.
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

    public GameObject Boss2;

    public GameObject Boss3;

    public GameObject Creditos;

    public GameObject Videofinal;

    public int IdiomaSelect;

    /// <summary>
    /// Clips indexed by step. The highest index used is 61, so the array needs at least 62 entries
    /// or a step throws IndexOutOfRangeException.
    /// </summary>
    public AudioClip[] Audios;

    /// <summary>
    /// Single AudioSource shared by every step. It is taken from ContenedorAudio in Start.
    /// </summary>
    private AudioSource AudioManager;

    public GameObject ContenedorAudio;

    public DialogueManager()
    {
        // Defaults only. Unity's serialized Inspector values overwrite these public fields after
        // construction, and dialogos must hold at least 75 entries, since index 74 is used.
        this.letterPause = 0.2f;
        this.word = "Test";
        this.dialogos = new string[] { "Aquidialogos" };
        this.currentWord = string.Empty;
        this.Once1 = true;
        this.Once2 = true;
        this.Once3 = true;
        this.Once4 = true;
        this.Once5 = true;
        this.Once6 = true;
        this.Once7 = true;
        this.Once8 = true;
        this.Once9 = true;
        this.Once10 = true;
    }

    public virtual void Start()
    {
        // The component turns itself off when the stored IdiomaSelect is 0, so LateUpdate and
        // OnGUI no longer run and no conversation starts.
        this.IdiomaSelect = UnityEngine.PlayerPrefs.GetInt("IdiomaSelect");
        this.AudioManager = (AudioSource)this.ContenedorAudio.GetComponent(typeof(AudioSource));
        if (this.IdiomaSelect == 0)
        {
            this.enabled = false;
        }
        this.myTransform = this.transform;
        // x is 0.1% of the screen width, y is 82% down, and the size is 40% by 40%. On 1920x1080
        // that gives about (1.9, 885.6, 768, 432).
        this.window = new Rect(UnityEngine.Screen.width * 0.001f, UnityEngine.Screen.height * 0.82f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.4f);
    }

    /// <summary>
    /// Trigger tests use !(z &gt; t), so each fires once z is at or below its threshold. The
    /// thresholds run -1.35, -184, -435, -1195, -1287, -1747 and -2556.098. If one frame crosses
    /// several, they all fire in order, and the last AddText owns the text. A trigger that fires
    /// while an earlier chain is still invoking leaves both chains running.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (!(this.myTransform.position.z > -1.35f) && this.Once1)
        {
            // The first trigger skips clearing currentWord, relying on it still being empty from
            // construction.
            this.AddText(this.dialogos[0]);
            this.StartCoroutine_Auto(this.activeDialogue1(3));
            // The follow-up is scheduled after the same 3 seconds the portrait stays up. The next
            // speaker's portrait therefore replaces this one just as it hides.
            this.Invoke("RespuestasSantos", 3);
            // A clip starts only if nothing is playing. If the previous line's audio is still
            // running, this line's clip is dropped, not queued.
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[0];
                this.AudioManager.Play();
            }
            this.Once1 = false;
        }
        if (!(this.myTransform.position.z > -184f) && this.Once2)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[5];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue1(4));
            this.Invoke("RespuestasSantos3", 4);
            this.AddText(this.dialogos[6]);
            this.Once2 = false;
        }
        if (!(this.myTransform.position.z > -435f) && this.Once3)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[12];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue2(3));
            this.Invoke("RespuestaShaina6", 3);
            this.AddText(this.dialogos[14]);
            this.Once3 = false;
        }
        if (!(this.myTransform.position.z > -1195f) && this.Once4)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[17];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue1(5));
            this.Invoke("RespuestaTorreta1", 5);
            this.AddText(this.dialogos[20]);
            this.Once4 = false;
        }
        if (!(this.myTransform.position.z > -1287f) && this.Once5)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[22];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue1(3));
            this.Invoke("RespuestasSantos9", 3);
            this.AddText(this.dialogos[26]);
            this.Once5 = false;
        }
        if (!(this.myTransform.position.z > -1747f) && this.Once6)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[28];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue1(3));
            this.Invoke("RespuestasSantos12", 3);
            this.AddText(this.dialogos[33]);
            this.Once6 = false;
        }
        if (!(this.myTransform.position.z > -2556.098f) && this.Once7)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[34];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue1(5));
            this.Invoke("RespuestasSantos15", 5);
            this.AddText(this.dialogos[40]);
            this.Once7 = false;
        }
        // Unlike the z triggers, this one starts when Boss2 is active.
        if (this.Boss2.active && this.Once8)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[40];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue2(5));
            this.Invoke("RespuestaShaina17", 5);
            this.AddText(this.dialogos[47]);
            this.Once8 = false;
        }
        // Boss3 is tested with Unity's object truth check first, so a destroyed Boss3 makes this
        // false instead of reaching .active.
        if (this.Boss3 && this.Boss3.active && this.Once9)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[47];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            this.StartCoroutine_Auto(this.activeDialogue1(4));
            this.Invoke("RespuestasSantos21", 4);
            this.AddText(this.dialogos[55]);
            this.Once9 = false;
        }
        // True once Boss3 has been destroyed (Unity treats a destroyed object as false), or if it
        // was never assigned. This starts the final chain that ends in the credits.
        if (!this.Boss3 && this.Once10)
        {
            if (!this.AudioManager.isPlaying)
            {
                this.AudioManager.clip = this.Audios[54];
                this.AudioManager.Play();
            }
            this.currentWord = string.Empty;
            // Swaps the texture drawn for image3, so every activeDialogue3 portrait from here on
            // shows dialogo4.
            this.dialogo3 = this.dialogo4;
            this.StartCoroutine_Auto(this.activeDialogue3(6));
            this.Invoke("RespuestaShaina24", 6);
            this.AddText(this.dialogos[63]);
            this.Once10 = false;
        }
    }

    public virtual void RespuestasSantos()
    {
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[1]);
        this.StartCoroutine_Auto(this.activeDialogue2(7));
        // Invoke resolves the method by its string name. Renaming any step method means every
        // string naming it must change too, or the chain stops there.
        this.Invoke("RespuestaShaina", 7);
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[1];
            this.AudioManager.Play();
        }
    }

    public virtual void RespuestaShaina()
    {
        // Unlike most steps, this one sets and plays its clip unconditionally, cutting off any
        // clip still playing.
        this.AudioManager.clip = this.Audios[2];
        this.AudioManager.Play();
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[2]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos2", 5);
    }

    public virtual void RespuestasSantos2()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[3];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[3]);
        this.StartCoroutine_Auto(this.activeDialogue2(5));
        this.Invoke("RespuestaShaina2", 5);
    }

    public virtual void RespuestaShaina2()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[4];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[4]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
    }

    public virtual void RespuestasSantos3()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[6];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[7]);
        this.StartCoroutine_Auto(this.activeDialogue2(2));
        this.Invoke("RespuestaShaina3", 2);
    }

    public virtual void RespuestaShaina3()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[7];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[8]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos4", 5);
    }

    public virtual void RespuestasSantos4()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[8];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[9]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
        this.Invoke("RespuestaShaina4", 4);
    }

    public virtual void RespuestaShaina4()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[9];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[10]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
        this.Invoke("RespuestasSantos5", 4);
    }

    public virtual void RespuestasSantos5()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[10];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[11]);
        this.StartCoroutine_Auto(this.activeDialogue2(5));
        this.Invoke("RespuestaShaina5", 5);
    }

    /// <summary>
    /// Final step of the second conversation. It schedules nothing.
    /// </summary>
    public virtual void RespuestaShaina5()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[11];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[12]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
    }

    /// <summary>
    /// Started by the z &lt;= -435 trigger. It continues to RespuestasSantos6, RespuestaShaina7 and
    /// RespuestasSantos7.
    /// </summary>
    public virtual void RespuestaShaina6()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[13];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[15]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos6", 5);
    }

    public virtual void RespuestasSantos6()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[14];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[16]);
        this.StartCoroutine_Auto(this.activeDialogue2(7));
        this.Invoke("RespuestaShaina7", 7);
    }

    public virtual void RespuestaShaina7()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[15];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[17]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos7", 5);
    }

    /// <summary>
    /// Ends the third conversation. The image2 portrait stays up for 8 seconds.
    /// </summary>
    public virtual void RespuestasSantos7()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[16];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[18]);
        this.StartCoroutine_Auto(this.activeDialogue2(8));
    }

    /// <summary>
    /// Started by the z &lt;= -1195 trigger. It uses the image3 portrait for 2 seconds before
    /// RespuestaShaina8.
    /// </summary>
    public virtual void RespuestaTorreta1()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[18];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[21]);
        this.StartCoroutine_Auto(this.activeDialogue3(2));
        this.Invoke("RespuestaShaina8", 2);
    }

    public virtual void RespuestaShaina8()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[19];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[22]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
        this.Invoke("RespuestaTorreta2", 4);
    }

    /// <summary>
    /// Replays the same clip (18) and line (21) as RespuestaTorreta1. It then hands off to
    /// RespuestaShaina9, which leads to RespuestasSantos8.
    /// </summary>
    public virtual void RespuestaTorreta2()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[18];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[21]);
        this.StartCoroutine_Auto(this.activeDialogue3(2));
        this.Invoke("RespuestaShaina9", 2);
    }

    public virtual void RespuestaShaina9()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[20];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[23]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
        this.Invoke("RespuestasSantos8", 4);
    }

    public virtual void RespuestasSantos8()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[21];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[24]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
    }

    /// <summary>
    /// Started by the z &lt;= -1287 trigger. It continues through RespuestaShaina11,
    /// RespuestasSantos10, RespuestaShaina12, RespuestasSantos11 and RespuestaShaina50.
    /// </summary>
    public virtual void RespuestasSantos9()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[23];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[27]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
        this.Invoke("RespuestaShaina11", 4);
    }

    public virtual void RespuestaShaina11()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[24];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[28]);
        this.StartCoroutine_Auto(this.activeDialogue1(3));
        this.Invoke("RespuestasSantos10", 3);
    }

    public virtual void RespuestasSantos10()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[25];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[29]);
        this.StartCoroutine_Auto(this.activeDialogue2(6));
        this.Invoke("RespuestaShaina12", 6);
    }

    /// <summary>
    /// Plays unconditionally, interrupting any running clip. It shows image1 for only 1 second
    /// before RespuestasSantos11 follows.
    /// </summary>
    public virtual void RespuestaShaina12()
    {
        this.AudioManager.clip = this.Audios[26];
        this.AudioManager.Play();
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[30]);
        this.StartCoroutine_Auto(this.activeDialogue1(1));
        this.Invoke("RespuestasSantos11", 1);
    }

    /// <summary>
    /// Changes the text and portrait but starts no clip.
    /// </summary>
    public virtual void RespuestasSantos11()
    {
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[31]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
        this.Invoke("RespuestaShaina50", 4);
    }

    /// <summary>
    /// Uses dialogos[74], the highest text index anywhere here, though it is reached mid-sequence.
    /// It schedules nothing, ending the fifth conversation.
    /// </summary>
    public virtual void RespuestaShaina50()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[27];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[74]);
        this.StartCoroutine_Auto(this.activeDialogue1(3));
    }

    /// <summary>
    /// Started by the z &lt;= -1747 trigger. It continues through RespuestaShaina13,
    /// RespuestasSantos13, RespuestaShaina14 and RespuestasSantos14.
    /// </summary>
    public virtual void RespuestasSantos12()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[29];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[34]);
        this.StartCoroutine_Auto(this.activeDialogue2(2));
        this.Invoke("RespuestaShaina13", 2);
    }

    public virtual void RespuestaShaina13()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[30];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[35]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos13", 5);
    }

    public virtual void RespuestasSantos13()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[31];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[36]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
        this.Invoke("RespuestaShaina14", 4);
    }

    public virtual void RespuestaShaina14()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[32];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[37]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
        this.Invoke("RespuestasSantos14", 4);
    }

    public virtual void RespuestasSantos14()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[33];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[38]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
    }

    /// <summary>
    /// Started by the z &lt;= -2556.098 trigger. It alternates through RespuestaShaina15,
    /// RespuestasSantos16, RespuestaShaina16 and RespuestasSantos17, which ends the chain.
    /// </summary>
    public virtual void RespuestasSantos15()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[35];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[41]);
        this.StartCoroutine_Auto(this.activeDialogue2(3));
        this.Invoke("RespuestaShaina15", 3);
    }

    public virtual void RespuestaShaina15()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[36];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[42]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
        this.Invoke("RespuestasSantos16", 4);
    }

    public virtual void RespuestasSantos16()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[37];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[43]);
        this.StartCoroutine_Auto(this.activeDialogue2(3));
        this.Invoke("RespuestaShaina16", 3);
    }

    public virtual void RespuestaShaina16()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[38];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[44]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
        this.Invoke("RespuestasSantos17", 4);
    }

    public virtual void RespuestasSantos17()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[39];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[45]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
    }

    /// <summary>
    /// Started when Boss2 becomes active. It continues through RespuestasSantos18,
    /// RespuestaShaina19, RespuestasSantos19, RespuestaShaina20 and RespuestasSantos20.
    /// </summary>
    public virtual void RespuestaShaina17()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[41];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[48]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos18", 5);
    }

    public virtual void RespuestasSantos18()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[42];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[49]);
        this.StartCoroutine_Auto(this.activeDialogue2(3));
        this.Invoke("RespuestaShaina19", 3);
    }

    public virtual void RespuestaShaina19()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[43];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[50]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos19", 5);
    }

    public virtual void RespuestasSantos19()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[44];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[51]);
        this.StartCoroutine_Auto(this.activeDialogue2(3));
        this.Invoke("RespuestaShaina20", 3);
    }

    public virtual void RespuestaShaina20()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[45];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[52]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos20", 5);
    }

    public virtual void RespuestasSantos20()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[46];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[53]);
        this.StartCoroutine_Auto(this.activeDialogue2(2));
    }

    /// <summary>
    /// Started when Boss3 is active. It continues through RespuestaShaina21, RespuestasSantos22,
    /// RespuestaShaina22, RespuestasSantos23 and RespuestaShaina23.
    /// </summary>
    public virtual void RespuestasSantos21()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[48];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[56]);
        this.StartCoroutine_Auto(this.activeDialogue2(2));
        this.Invoke("RespuestaShaina21", 2);
    }

    public virtual void RespuestaShaina21()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[49];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[57]);
        this.StartCoroutine_Auto(this.activeDialogue1(4));
        this.Invoke("RespuestasSantos22", 4);
    }

    public virtual void RespuestasSantos22()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[50];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[58]);
        this.StartCoroutine_Auto(this.activeDialogue2(5));
        this.Invoke("RespuestaShaina22", 5);
    }

    public virtual void RespuestaShaina22()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[51];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[59]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos23", 5);
    }

    public virtual void RespuestasSantos23()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[52];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[60]);
        this.StartCoroutine_Auto(this.activeDialogue2(2));
        // The portrait lasts 2 seconds, while the next step is scheduled at 3. For one second no
        // portrait is raised.
        this.Invoke("RespuestaShaina23", 3);
    }

    public virtual void RespuestaShaina23()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[53];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[61]);
        this.StartCoroutine_Auto(this.activeDialogue1(3));
    }

    /// <summary>
    /// First step after Boss3 is gone. The final chain runs through RespuestaDarwin1,
    /// RespuestasSantos24, RespuestasSantos25, RespuestaShaina25, RespuestasSantos26 and
    /// RespuestaShaina26, then Credits.
    /// </summary>
    public virtual void RespuestaShaina24()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[55];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[64]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestaDarwin1", 5);
    }

    /// <summary>
    /// Shows image3, which by now draws dialogo4 because of the swap in LateUpdate.
    /// </summary>
    public virtual void RespuestaDarwin1()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[56];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[65]);
        this.StartCoroutine_Auto(this.activeDialogue3(7));
        this.Invoke("RespuestasSantos24", 7);
    }

    public virtual void RespuestasSantos24()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[57];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[66]);
        this.StartCoroutine_Auto(this.activeDialogue2(4));
        // The portrait hides after 4 seconds, but RespuestasSantos25 follows only at 13. The
        // window shows no portrait for the remaining 9 seconds.
        this.Invoke("RespuestasSantos25", 13);
    }

    public virtual void RespuestasSantos25()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[58];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[69]);
        this.StartCoroutine_Auto(this.activeDialogue2(7));
        this.Invoke("RespuestaShaina25", 7);
    }

    public virtual void RespuestaShaina25()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[59];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[70]);
        this.StartCoroutine_Auto(this.activeDialogue1(5));
        this.Invoke("RespuestasSantos26", 5);
    }

    public virtual void RespuestasSantos26()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[60];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[71]);
        this.StartCoroutine_Auto(this.activeDialogue2(8));
        this.Invoke("RespuestaShaina26", 8);
    }

    /// <summary>
    /// Last spoken line. Credits is called 7 seconds later, as the image1 portrait hides.
    /// </summary>
    public virtual void RespuestaShaina26()
    {
        if (!this.AudioManager.isPlaying)
        {
            this.AudioManager.clip = this.Audios[61];
            this.AudioManager.Play();
        }
        this.currentWord = string.Empty;
        this.AddText(this.dialogos[72]);
        this.StartCoroutine_Auto(this.activeDialogue1(7));
        this.Invoke("Credits", 7);
    }

    /// <summary>
    /// Activates the credits object and all its children, and destroys Videofinal's GameObject. Two
    /// seconds later FinalScene runs.
    /// </summary>
    public virtual void Credits()
    {
        this.Creditos.SetActiveRecursively(true);
        UnityEngine.Object.Destroy(this.Videofinal.gameObject);
        this.Invoke("FinalScene", 2);
    }

    public virtual void FinalScene()
    {
        // Loads the scene whose build index follows the current one, so this scene must not be
        // last in the build settings.
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel + 1);
    }

    /// <summary>
    /// Stores the line in word before starting the typewriter. Any older TypeText then sees word
    /// changed and stops on its next character.
    /// </summary>
    public virtual void AddText(string newText)
    {
        this.word = newText;
        this.StartCoroutine_Auto(this.TypeText(this.word));
    }

    /// <summary>
    /// Typewriter coroutine. It adds one character to currentWord, then waits letterPause seconds,
    /// so the first character shows at once. The check uses string value equality, so adding an
    /// identical text again leaves the older coroutine running too.
    /// </summary>
    private IEnumerator TypeText(string compareWord)
    {
        int i = 0;
        // Characters are taken from word at start. The loop only continues while word still equals
        // compareWord, so these are the same characters.
        char[] chars = this.word.ToCharArray();
        int length = chars.Length;
        while (i < length)
        {
            if (this.word != compareWord)
            {
                break;
            }
            this.currentWord = RuntimeServices.op_Addition(this.currentWord, chars[i]);
            yield return new WaitForSeconds(this.letterPause);
            i = i + 1;
        }
    }

    /// <summary>
    /// Runs every GUI event while enabled. GUI.Window returns the window's rect, which is stored
    /// back into window for the next call.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = this.skin;
        this.window = GUI.Window(5, this.window, new GUI.WindowFunction(this.GlobalChatWindow), string.Empty);
    }

    /// <summary>
    /// Each raised flag draws the current text and its portrait at the same rects. If two flags
    /// overlap in time, both draw, and the later one in this order lands on top.
    /// </summary>
    public virtual void GlobalChatWindow(int id)
    {
        GUILayout.BeginVertical(new GUILayoutOption[0]);
        if (this.image1)
        {
            // Label at x=10, starting 10% down the window, 30% of the screen wide and 10% tall. On
            // a 1080-pixel-high screen it starts 108 px down and is 108 px tall.
            GUI.Label(new Rect(10, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.1f), this.currentWord);
            GUI.DrawTexture(new Rect(0, UnityEngine.Screen.height * 0.0001f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.2f), this.dialogo1);
        }
        if (this.image2)
        {
            GUI.Label(new Rect(10, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.1f), this.currentWord);
            GUI.DrawTexture(new Rect(0, UnityEngine.Screen.height * 0.0001f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.2f), this.dialogo2);
        }
        if (this.image3)
        {
            GUI.Label(new Rect(10, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.width * 0.3f, UnityEngine.Screen.height * 0.1f), this.currentWord);
            GUI.DrawTexture(new Rect(0, UnityEngine.Screen.height * 0.0001f, UnityEngine.Screen.width * 0.4f, UnityEngine.Screen.height * 0.2f), this.dialogo3);
        }
        GUILayout.EndVertical();
        // The scroll view holds no content. Its position is forced to a large y after every draw,
        // so it always sits scrolled to the end.
        this.scrollPosition = GUILayout.BeginScrollView(this.scrollPosition, new GUILayoutOption[0]);
        GUILayout.EndScrollView();
        this.scrollPosition.y = 1000000f;
    }

    /// <summary>
    /// Raises image1 for Seconds, then clears it. The flag is a plain bool, so an earlier coroutine
    /// finishing clears it even while a later call is still counting.
    /// </summary>
    public virtual IEnumerator activeDialogue1(int Seconds)
    {
        this.image1 = true;
        yield return new WaitForSeconds(Seconds);
        this.image1 = false;
    }

    public virtual IEnumerator activeDialogue2(int Seconds)
    {
        this.image2 = true;
        yield return new WaitForSeconds(Seconds);
        this.image2 = false;
    }

    /// <summary>
    /// Same as activeDialogue1, but for image3, which draws dialogo3, or dialogo4 after the final
    /// trigger's swap.
    /// </summary>
    public virtual IEnumerator activeDialogue3(int Seconds)
    {
        this.image3 = true;
        yield return new WaitForSeconds(Seconds);
        this.image3 = false;
    }

    public virtual void Extermination()
    {
        // Destroys the whole GameObject, which also stops this component's coroutines.
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public virtual void Main()
    {
    }
}
#pragma warning restore 168, 219
