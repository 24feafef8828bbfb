/*
 * Plays scripted conversations as this object's z position passes set thresholds and as boss
 * objects appear or vanish. LateUpdate checks ten one-shot triggers, and each starts a chain of
 * methods linked by Invoke. Each step hands the next dialogos entry to AddText for
 * letter-by-letter typing and starts an activeDialogue timer. That timer raises a portrait flag
 * for the same number of seconds as the Invoke delay to the next step. OnGUI draws a fixed window
 * with the typed text and the raised portrait, and the last chain activates the credits object and
 * then loads the next scene.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class DialogueManagerENG3 : MonoBehaviour
{
    /// <summary>
    /// Seconds TypeText waits between letters; with the default 0.2 a 20-character line finishes
    /// 3.8 seconds after it starts, because the first letter is added before any wait.
    /// </summary>
    public float letterPause;
    /// <summary>
    /// Text most recently passed to AddText; a running TypeText stops once this no longer equals
    /// the text it was started with.
    /// </summary>
    public string word;
    /// <summary>
    /// Lines are read at fixed indexes up to 72, so the array needs at least 73 entries or the step
    /// that reaches a missing index throws IndexOutOfRangeException. The constructor's single entry
    /// only covers index 0; Unity replaces it with the serialized array set in the inspector.
    /// </summary>
    public string[] dialogos;
    /// <summary>
    /// Text typed so far and drawn by GlobalChatWindow; most steps empty it before adding their
    /// line so letters do not pile onto the previous line.
    /// </summary>
    private string currentWord;
    /// <summary>
    /// Screen rectangle of the GUI window, set in Start and stored back from GUI.Window on every
    /// OnGUI call.
    /// </summary>
    private Rect window;
    private Vector2 scrollPosition;
    public GUISkin skin;
    public Texture2D dialogo1;
    public Texture2D dialogo2;
    public Texture2D dialogo3;
    public Texture2D dialogo4;
    /// <summary>
    /// Portrait flags raised by activeDialogue1, 2 and 3; each selects dialogo1, dialogo2 or
    /// dialogo3, and currentWord is drawn only while at least one flag is up.
    /// </summary>
    private bool image1;
    private bool image2;
    private bool image3;
    private Transform myTransform;
    /// <summary>
    /// One-shot gates for the ten LateUpdate triggers, true by default; each is cleared when its
    /// trigger fires, and one set to false in the inspector keeps its trigger from ever firing.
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
    public GameObject Boss2 = null;
    public GameObject Boss3 = null;
    public GameObject Creditos;
    public GameObject Videofinal;
    /// <summary>
    /// Language choice read in Start; PlayerPrefs.GetInt returns 0 for a missing key, so the
    /// component stays enabled unless the stored value is 1.
    /// </summary>
    public int IdiomaSelect;
    /// <summary>
    /// Defaults for a new component; Unity overwrites serialized public fields with inspector
    /// values after construction.
    /// </summary>
    public DialogueManagerENG3()
    {
        letterPause = 0.2f;
        word = "Test";
        dialogos = new string[] {
            "Aquidialogos"
        };
        currentWord = string.Empty;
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
        IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
        if ((IdiomaSelect == 1))
        {
            // Once disabled, Unity no longer calls LateUpdate or OnGUI, so no trigger fires and no
            // window is drawn; the rest of Start still runs.
            this.enabled = false;
        }
        myTransform = this.transform;
        // Position is 0.1% of screen width and 82% of height, and the size is 40% of each; on
        // 1920x1080 that gives x 1.92, y 885.6, 768 wide and 432 tall.
        window = new Rect((Screen.width * 0.001f), (Screen.height * 0.82f), (Screen.width * 0.4f), (Screen.height * 0.4f));
    }
    /// <summary>
    /// The seven position triggers fire once z is at or below their thresholds, so passing several
    /// thresholds in one frame starts several chains in this same call, in the order written.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (((myTransform.position.z <= 8.35f) && Once1))
        {
            // Unlike the later triggers, this one adds its line without emptying currentWord
            // first.
            AddText(dialogos[0]);
            // StartCoroutine_Auto runs the coroutine at once up to its first yield, so the
            // portrait flag is already up in this frame.
            StartCoroutine_Auto(activeDialogue1(4));
            // Invoke looks the next step up by name after the delay, so renaming a step method
            // without changing its string ends that chain at this point.
            Invoke("RespuestasSantos", 4);
            Once1 = false;
        }
        if (((myTransform.position.z <= -184) && Once2))
        {
            // The old TypeText, if still typing, stops at its next check because AddText below
            // changes word, so clearing here leaves only the new line's letters.
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue1(4));
            Invoke("RespuestasSantos3", 4);
            AddText(dialogos[6]);
            Once2 = false;
        }
        if (((myTransform.position.z <= -435) && Once3))
        {
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue2(3));
            Invoke("RespuestaShaina6", 3);
            AddText(dialogos[14]);
            Once3 = false;
        }
        if (((myTransform.position.z <= -1195) && Once4))
        {
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue1(4));
            Invoke("RespuestaTorreta1", 4);
            AddText(dialogos[20]);
            Once4 = false;
        }
        if (((myTransform.position.z <= -1287) && Once5))
        {
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue1(3));
            Invoke("RespuestasSantos9", 3);
            AddText(dialogos[26]);
            Once5 = false;
        }
        if (((myTransform.position.z <= -1747) && Once6))
        {
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue1(3));
            Invoke("RespuestasSantos12", 3);
            AddText(dialogos[33]);
            Once6 = false;
        }
        if (((myTransform.position.z <= -2556.098f) && Once7))
        {
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue1(5));
            Invoke("RespuestasSantos15", 5);
            AddText(dialogos[40]);
            Once7 = false;
        }
        // Fires on the first frame Boss2 is active; Boss2 is read directly, so it must be assigned
        // before LateUpdate runs.
        if ((Boss2.active && Once8))
        {
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue2(5));
            Invoke("RespuestaShaina17", 5);
            AddText(dialogos[47]);
            Once8 = false;
        }
        // Unity's implicit bool on Boss3 is false when the reference is unassigned or its object
        // is destroyed, so this fires only while the boss exists and is active.
        if (((Boss3) && (Boss3.active && Once9)))
        {
            currentWord = string.Empty;
            StartCoroutine_Auto(activeDialogue1(6));
            Invoke("RespuestasSantos21", 6);
            AddText(dialogos[55]);
            Once9 = false;
        }
        // Fires on the first frame Boss3 is missing or destroyed; if Boss3 is never assigned, this
        // final chain starts on the first LateUpdate.
        if (((!Boss3) && Once10))
        {
            currentWord = string.Empty;
            // Replaces the reference held in dialogo3, so this activeDialogue3 call and every
            // later one show dialogo4.
            dialogo3 = dialogo4;
            StartCoroutine_Auto(activeDialogue3(6));
            Invoke("RespuestaShaina24", 6);
            AddText(dialogos[63]);
            Once10 = false;
        }
    }
    /// <summary>
    /// Each step method replaces the shown line with its dialogos entry and raises a portrait flag
    /// for some seconds. It then schedules the next step after the same delay; a step with no
    /// Invoke ends its chain.
    /// </summary>
    public virtual void RespuestasSantos()
    {
        currentWord = string.Empty;
        AddText(dialogos[1]);
        StartCoroutine_Auto(activeDialogue2(12));
        Invoke("RespuestaShaina", 12);
    }
    public virtual void RespuestaShaina()
    {
        currentWord = string.Empty;
        AddText(dialogos[2]);
        StartCoroutine_Auto(activeDialogue1(7));
        Invoke("RespuestasSantos2", 7);
    }
    public virtual void RespuestasSantos2()
    {
        currentWord = string.Empty;
        AddText(dialogos[3]);
        StartCoroutine_Auto(activeDialogue2(5));
        Invoke("RespuestaShaina2", 5);
    }
    public virtual void RespuestaShaina2()
    {
        currentWord = string.Empty;
        AddText(dialogos[4]);
        // Chain end: the line remains in currentWord but is drawn only until this 5-second
        // portrait timer lowers image1.
        StartCoroutine_Auto(activeDialogue1(5));
    }
    public virtual void RespuestasSantos3()
    {
        currentWord = string.Empty;
        AddText(dialogos[7]);
        StartCoroutine_Auto(activeDialogue2(2));
        Invoke("RespuestaShaina3", 2);
    }
    public virtual void RespuestaShaina3()
    {
        currentWord = string.Empty;
        AddText(dialogos[8]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos4", 5);
    }
    public virtual void RespuestasSantos4()
    {
        currentWord = string.Empty;
        AddText(dialogos[9]);
        StartCoroutine_Auto(activeDialogue2(4));
        Invoke("RespuestaShaina4", 4);
    }
    public virtual void RespuestaShaina4()
    {
        currentWord = string.Empty;
        AddText(dialogos[10]);
        StartCoroutine_Auto(activeDialogue1(4));
        Invoke("RespuestasSantos5", 4);
    }
    public virtual void RespuestasSantos5()
    {
        currentWord = string.Empty;
        AddText(dialogos[11]);
        StartCoroutine_Auto(activeDialogue2(5));
        Invoke("RespuestaShaina5", 5);
    }
    public virtual void RespuestaShaina5()
    {
        currentWord = string.Empty;
        AddText(dialogos[12]);
        StartCoroutine_Auto(activeDialogue1(4));
    }
    public virtual void RespuestaShaina6()
    {
        currentWord = string.Empty;
        AddText(dialogos[15]);
        StartCoroutine_Auto(activeDialogue1(4));
        Invoke("RespuestasSantos6", 4);
    }
    public virtual void RespuestasSantos6()
    {
        currentWord = string.Empty;
        AddText(dialogos[16]);
        StartCoroutine_Auto(activeDialogue2(4));
        Invoke("RespuestaShaina7", 4);
    }
    public virtual void RespuestaShaina7()
    {
        currentWord = string.Empty;
        AddText(dialogos[17]);
        StartCoroutine_Auto(activeDialogue1(4));
        Invoke("RespuestasSantos7", 4);
    }
    public virtual void RespuestasSantos7()
    {
        currentWord = string.Empty;
        AddText(dialogos[18]);
        StartCoroutine_Auto(activeDialogue2(7));
    }
    public virtual void RespuestaTorreta1()
    {
        currentWord = string.Empty;
        AddText(dialogos[21]);
        StartCoroutine_Auto(activeDialogue3(2));
        Invoke("RespuestaShaina8", 2);
    }
    public virtual void RespuestaShaina8()
    {
        currentWord = string.Empty;
        AddText(dialogos[22]);
        StartCoroutine_Auto(activeDialogue1(4));
        Invoke("RespuestaTorreta2", 4);
    }
    public virtual void RespuestaTorreta2()
    {
        currentWord = string.Empty;
        AddText(dialogos[21]);
        StartCoroutine_Auto(activeDialogue3(2));
        Invoke("RespuestaShaina9", 2);
    }
    public virtual void RespuestaShaina9()
    {
        currentWord = string.Empty;
        AddText(dialogos[23]);
        StartCoroutine_Auto(activeDialogue1(4));
        Invoke("RespuestasSantos8", 4);
    }
    public virtual void RespuestasSantos8()
    {
        currentWord = string.Empty;
        AddText(dialogos[24]);
        StartCoroutine_Auto(activeDialogue2(4));
    }
    public virtual void RespuestasSantos9()
    {
        currentWord = string.Empty;
        AddText(dialogos[27]);
        StartCoroutine_Auto(activeDialogue2(5));
        Invoke("RespuestaShaina11", 5);
    }
    public virtual void RespuestaShaina11()
    {
        currentWord = string.Empty;
        AddText(dialogos[28]);
        StartCoroutine_Auto(activeDialogue1(4));
        Invoke("RespuestasSantos10", 4);
    }
    public virtual void RespuestasSantos10()
    {
        currentWord = string.Empty;
        AddText(dialogos[29]);
        StartCoroutine_Auto(activeDialogue2(6));
        Invoke("RespuestaShaina12", 6);
    }
    public virtual void RespuestaShaina12()
    {
        currentWord = string.Empty;
        AddText(dialogos[30]);
        StartCoroutine_Auto(activeDialogue1(2));
        Invoke("RespuestasSantos11", 2);
    }
    public virtual void RespuestasSantos11()
    {
        currentWord = string.Empty;
        AddText(dialogos[31]);
        StartCoroutine_Auto(activeDialogue2(6));
    }
    public virtual void RespuestasSantos12()
    {
        currentWord = string.Empty;
        AddText(dialogos[34]);
        StartCoroutine_Auto(activeDialogue2(3));
        Invoke("RespuestaShaina13", 3);
    }
    public virtual void RespuestaShaina13()
    {
        currentWord = string.Empty;
        AddText(dialogos[35]);
        StartCoroutine_Auto(activeDialogue1(6));
        Invoke("RespuestasSantos13", 6);
    }
    public virtual void RespuestasSantos13()
    {
        currentWord = string.Empty;
        AddText(dialogos[36]);
        StartCoroutine_Auto(activeDialogue2(5));
        Invoke("RespuestaShaina14", 5);
    }
    public virtual void RespuestaShaina14()
    {
        currentWord = string.Empty;
        AddText(dialogos[37]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos14", 5);
    }
    public virtual void RespuestasSantos14()
    {
        currentWord = string.Empty;
        AddText(dialogos[38]);
        StartCoroutine_Auto(activeDialogue2(4));
    }
    public virtual void RespuestasSantos15()
    {
        currentWord = string.Empty;
        AddText(dialogos[41]);
        StartCoroutine_Auto(activeDialogue2(4));
        Invoke("RespuestaShaina15", 4);
    }
    public virtual void RespuestaShaina15()
    {
        currentWord = string.Empty;
        AddText(dialogos[42]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos16", 5);
    }
    public virtual void RespuestasSantos16()
    {
        currentWord = string.Empty;
        AddText(dialogos[43]);
        StartCoroutine_Auto(activeDialogue2(4));
        Invoke("RespuestaShaina16", 4);
    }
    public virtual void RespuestaShaina16()
    {
        currentWord = string.Empty;
        AddText(dialogos[44]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos17", 5);
    }
    public virtual void RespuestasSantos17()
    {
        currentWord = string.Empty;
        AddText(dialogos[45]);
        StartCoroutine_Auto(activeDialogue2(4));
    }
    public virtual void RespuestaShaina17()
    {
        currentWord = string.Empty;
        AddText(dialogos[48]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos18", 5);
    }
    public virtual void RespuestasSantos18()
    {
        currentWord = string.Empty;
        AddText(dialogos[49]);
        StartCoroutine_Auto(activeDialogue2(2));
        Invoke("RespuestaShaina19", 2);
    }
    public virtual void RespuestaShaina19()
    {
        currentWord = string.Empty;
        AddText(dialogos[50]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos19", 5);
    }
    public virtual void RespuestasSantos19()
    {
        currentWord = string.Empty;
        AddText(dialogos[51]);
        StartCoroutine_Auto(activeDialogue2(2));
        Invoke("RespuestaShaina20", 2);
    }
    public virtual void RespuestaShaina20()
    {
        currentWord = string.Empty;
        AddText(dialogos[52]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos20", 5);
    }
    public virtual void RespuestasSantos20()
    {
        currentWord = string.Empty;
        AddText(dialogos[53]);
        StartCoroutine_Auto(activeDialogue2(2));
    }
    public virtual void RespuestasSantos21()
    {
        currentWord = string.Empty;
        AddText(dialogos[56]);
        StartCoroutine_Auto(activeDialogue2(2));
        Invoke("RespuestaShaina21", 2);
    }
    public virtual void RespuestaShaina21()
    {
        currentWord = string.Empty;
        AddText(dialogos[57]);
        StartCoroutine_Auto(activeDialogue1(4));
        Invoke("RespuestasSantos22", 4);
    }
    public virtual void RespuestasSantos22()
    {
        currentWord = string.Empty;
        AddText(dialogos[58]);
        StartCoroutine_Auto(activeDialogue2(5));
        Invoke("RespuestaShaina22", 5);
    }
    public virtual void RespuestaShaina22()
    {
        currentWord = string.Empty;
        AddText(dialogos[59]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos23", 5);
    }
    public virtual void RespuestasSantos23()
    {
        currentWord = string.Empty;
        AddText(dialogos[60]);
        StartCoroutine_Auto(activeDialogue2(2));
        Invoke("RespuestaShaina23", 2);
    }
    public virtual void RespuestaShaina23()
    {
        currentWord = string.Empty;
        AddText(dialogos[61]);
        StartCoroutine_Auto(activeDialogue1(3));
    }
    public virtual void RespuestaShaina24()
    {
        currentWord = string.Empty;
        AddText(dialogos[64]);
        StartCoroutine_Auto(activeDialogue1(6));
        Invoke("RespuestaDarwin1", 6);
    }
    public virtual void RespuestaDarwin1()
    {
        currentWord = string.Empty;
        AddText(dialogos[65]);
        // dialogo3 already holds dialogo4 here, because this chain only starts from the trigger
        // that copies it.
        StartCoroutine_Auto(activeDialogue3(8));
        Invoke("RespuestasSantos24", 8);
    }
    public virtual void RespuestasSantos24()
    {
        currentWord = string.Empty;
        AddText(dialogos[66]);
        StartCoroutine_Auto(activeDialogue2(3));
        Invoke("RespuestaDarwin2", 3);
    }
    public virtual void RespuestaDarwin2()
    {
        currentWord = string.Empty;
        AddText(dialogos[67]);
        StartCoroutine_Auto(activeDialogue3(7));
        Invoke("RespuestasSantos25", 7);
    }
    public virtual void RespuestasSantos25()
    {
        currentWord = string.Empty;
        AddText(dialogos[69]);
        StartCoroutine_Auto(activeDialogue2(7));
        Invoke("RespuestaShaina25", 7);
    }
    public virtual void RespuestaShaina25()
    {
        currentWord = string.Empty;
        AddText(dialogos[70]);
        StartCoroutine_Auto(activeDialogue1(5));
        Invoke("RespuestasSantos26", 5);
    }
    public virtual void RespuestasSantos26()
    {
        currentWord = string.Empty;
        AddText(dialogos[71]);
        StartCoroutine_Auto(activeDialogue2(7));
        Invoke("RespuestaShaina26", 7);
    }
    public virtual void RespuestaShaina26()
    {
        currentWord = string.Empty;
        AddText(dialogos[72]);
        StartCoroutine_Auto(activeDialogue1(7));
        // Last step of the final chain; Credits runs 7 seconds later, when this portrait timer
        // also ends.
        Invoke("Credits", 7);
    }
    public virtual void Credits()
    {
        // SetActiveRecursively turns on Creditos and all its children, and FinalScene runs two
        // seconds later.
        Creditos.SetActiveRecursively(true);
        Invoke("FinalScene", 2);
    }
    public virtual void FinalScene()
    {
        // Loads the scene whose build index follows the current one.
        Application.LoadLevel((Application.loadedLevel + 1));
    }
    /// <summary>
    /// Sets word before starting TypeText, so the new coroutine sees its own text as current while
    /// any older one sees a mismatch and stops. Passing the same text twice in a row leaves both
    /// loops running, and each appends its letters to currentWord.
    /// </summary>
    public virtual void AddText(string newText)
    {
        word = newText;
        StartCoroutine_Auto(TypeText(word));
    }
    /// <summary>
    /// Appends one letter of word to currentWord every letterPause seconds. The check comes before
    /// each append, so a loop overtaken by a newer AddText adds nothing more. It never clears
    /// currentWord itself, which is why callers empty it first, and an empty string ends it at
    /// once.
    /// </summary>
    private IEnumerator TypeText(string compareWord)
    {
        int letter = 0;
        // Taken when the coroutine starts, when word still equals compareWord, and the loop breaks
        // as soon as they differ, so letters always come from the text this call was given.
        char[] tempWord = word.ToCharArray();
        int tempLen = tempWord.Length;
        while ((letter < tempLen))
        {
            if ((word != compareWord))
            {
                break;
            }
            currentWord = (currentWord + tempWord[letter]);
            yield return new WaitForSeconds(letterPause);
            letter = (letter + 1);
        }
    }
    /// <summary>
    /// Unity calls this one or more times per frame for GUI events; the skin is assigned before the
    /// window so the window and its controls use it.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = skin;
        // GUI.Window with id 5 draws GlobalChatWindow inside the rectangle and returns it; storing
        // the result keeps the window state between calls.
        window = GUI.Window(5, window, this.GlobalChatWindow, string.Empty);
    }
    /// <summary>
    /// Draws in window-local coordinates: every raised flag draws currentWord and its portrait at
    /// the same spot, so when two flags are up at once both portraits are painted, the later one on
    /// top.
    /// </summary>
    public virtual void GlobalChatWindow(int id)
    {
        GUILayout.BeginVertical();
        if (image1)
        {
            GUI.Label(new Rect(10, (Screen.height * 0.1f), (Screen.width * 0.3f), (Screen.height * 0.1f)), currentWord);
            GUI.DrawTexture(new Rect(0, (Screen.height * 0.0001f), (Screen.width * 0.4f), (Screen.height * 0.2f)), dialogo1);
        }
        if (image2)
        {
            GUI.Label(new Rect(10, (Screen.height * 0.1f), (Screen.width * 0.3f), (Screen.height * 0.1f)), currentWord);
            GUI.DrawTexture(new Rect(0, (Screen.height * 0.0001f), (Screen.width * 0.4f), (Screen.height * 0.2f)), dialogo2);
        }
        if (image3)
        {
            GUI.Label(new Rect(10, (Screen.height * 0.1f), (Screen.width * 0.3f), (Screen.height * 0.1f)), currentWord);
            GUI.DrawTexture(new Rect(0, (Screen.height * 0.0001f), (Screen.width * 0.4f), (Screen.height * 0.2f)), dialogo3);
        }
        GUILayout.EndVertical();
        // The scroll view wraps no controls, and its offset is overwritten with a large y after
        // every draw, so any scrolling lasts only one call.
        scrollPosition = GUILayout.BeginScrollView(scrollPosition);
        GUILayout.EndScrollView();
        scrollPosition.y = 1000000;
    }
    /// <summary>
    /// Raises image1 for Seconds seconds, then lowers it. Overlapping calls are not counted, so the
    /// first one to finish lowers the flag even if a later call started more recently.
    /// </summary>
    public virtual IEnumerator activeDialogue1(int Seconds)
    {
        image1 = true;
        yield return new WaitForSeconds(Seconds);
        image1 = false;
    }
    /// <summary>
    /// Same timing rule as activeDialogue1, applied to image2 and dialogo2.
    /// </summary>
    public virtual IEnumerator activeDialogue2(int Seconds)
    {
        image2 = true;
        yield return new WaitForSeconds(Seconds);
        image2 = false;
    }
    /// <summary>
    /// Same timing rule for image3, which shows dialogo3 or, after the final trigger, dialogo4.
    /// </summary>
    public virtual IEnumerator activeDialogue3(int Seconds)
    {
        image3 = true;
        yield return new WaitForSeconds(Seconds);
        image3 = false;
    }
    /// <summary>
    /// Destroying the game object also stops this component's coroutines and pending Invoke calls,
    /// which ends any chain in progress.
    /// </summary>
    public virtual void Extermination()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
