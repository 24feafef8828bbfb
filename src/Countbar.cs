/*
 * Draws the HUD every GUI pass. The health bar is clipped to barDisplay, and an alert shows at low
 * health. A second bar fills by barDisplay2, with fading Shield and power icons. A voice clip in
 * the chosen language plays when each icon first appears.
 */
using System;
using Boo.Lang;
using UnityEngine;

/*
 * Crea la barra que muestra la vida, las armas y los poderes.
 * */
[Serializable]
[ExecuteInEditMode()]
public class Countbar : MonoBehaviour
{
    private int IdiomaSelect;
    public float barDisplay;
    public Vector2 pos;
    public Vector2 size;
    public Texture2D progressBarEmpty;

    public Texture2D progressBarFull;

    public Texture2D Shield;
    public Texture2D power;

    public GUISkin gSkin;

    public float barDisplay2;
    public float barDisplay3;
    public Texture2D progressBarEmpty2;

    public Texture2D progressBarFull2;
    public AudioClip sonidoENG;
    public AudioClip sonidoESP;

    public AudioClip sonido2ENG;
    public AudioClip sonido2ESP;

    private bool Once;
    private bool Once2;

    public GameObject alerta;

    public float alphaFadeValue;

    private AudioSource AudioManager;
    private GameObject ContenedorAudio;

    public Countbar()
    {
        pos = new Vector2(20, 40);
        size = new Vector2(60, 20);
        alphaFadeValue = 1.0f;
    }

    public virtual void Start()
    {
        // A value of 0 selects the ENG clips, and any other value selects ESP.
        IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
        AudioManager = ((AudioSource)(GameObject.Find("_Center").GetComponent(typeof(AudioSource))));
    }
    public virtual void OnGUI()
    {
        if (gSkin)
            GUI.skin = gSkin;
        // pos and size are multiplied by the screen size, so they act as screen fractions.
        GUI.BeginGroup(new Rect(Screen.width * pos.x, Screen.height * pos.y, Screen.width * size.x, Screen.height * size.y));
         
        GUI.Label(new Rect(0, 0, Screen.width * size.x , Screen.height * size.y ), progressBarEmpty);
        // The inner group clips the full texture to barDisplay of the width. For example, 0.5
        // shows only the left half.
        GUI.BeginGroup(new Rect(0, 0, Screen.width * size.x * barDisplay, Screen.height * size.y));
        //scale the progressbarfull.(they have to be same as progressbarempty)
        GUI.Label(new Rect(0, 0, Screen.width * size.x, Screen.height * size.y), progressBarFull);

        GUI.EndGroup();
        GUI.EndGroup();
        // The alert object is active whenever health is at or below 0.2.
        if (barDisplay > 0.2f)
            alerta.active= false;
        else
            alerta.active = true;
        
        GUI.DrawTexture(new Rect(Screen.width * 0.57f, Screen.height * 0.04f, Screen.width * 0.17f, Screen.height * 0.02f), progressBarEmpty2);
        // Unlike the health bar, this bar stretches its texture to barDisplay2 of the width
        // instead of clipping it.
        GUI.DrawTexture(new Rect(Screen.width * 0.57f, Screen.height * 0.04f, Screen.width * 0.17f * barDisplay2, Screen.height * 0.02f), progressBarFull2);
        if (alphaFadeValue >= 0)
        {

            // Alpha drops by a fifth of the frame time per GUI pass. It wraps back to 1 after
            // going below 0, which makes the icons pulse.
            alphaFadeValue -= Mathf.Clamp01(Time.deltaTime / 5);
        }
        else
        {
            alphaFadeValue = 1;

        }

        // GUI.color stays set for the rest of this pass, so only the Shield and power icons drawn
        // below fade.
        GUI.color = new Color(255, 255, 255, alphaFadeValue);
        if (barDisplay2 >= 0.8f)
        {

            GUI.DrawTexture(new Rect(Screen.width * 0.73f, Screen.height * 0.06f, Screen.width * 0.03f, Screen.height * 0.05f), Shield);
            // Once re-arms whenever barDisplay2 falls below 0.8, so the sound plays each time the
            // threshold is crossed again. It starts false, so a bar already at 0.8 plays nothing.
            if (Once)
            {
                if (IdiomaSelect == 0)
                {
                    AudioManager.clip = sonidoENG;
                    AudioManager.Play();
                }
                else
                {
                    AudioManager.clip = sonidoESP;
                    AudioManager.Play();
                }
                Once = false;
            }
        }
        else
            Once = true;
        
        if(barDisplay2 >= 1)
        {
            
            GUI.DrawTexture(new Rect(Screen.width * 0.73f, Screen.height * 0.01f, Screen.width * 0.03f, Screen.height * 0.05f), power);
            if (Once2)
                if (IdiomaSelect == 0)
                {
                    AudioManager.clip = sonido2ENG;
                    AudioManager.Play();
                }
                else
                {
                    AudioManager.clip = sonido2ESP;
                    AudioManager.Play();
                }
            // Once2 is cleared regardless of language, and it re-arms only when the bar drops
            // below full.
            Once2 = false;
        }
        else
            Once2 = true;
    }
	public virtual void Main()
	{
    }
}
