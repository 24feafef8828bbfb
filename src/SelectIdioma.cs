/*
 * Shows English and Spanish flag buttons once videoone.ok is set. A click stores 0 for English or
 * 1 for Spanish under IdiomaSelect in PlayerPrefs and sets a static flag that makes LateUpdate
 * load the next scene by build index.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectIdioma : MonoBehaviour
{
    public Texture2D banderaEs;
    public Texture2D banderaEn;
    public static bool idiomalisto;
    public GUISkin botton;
    
    public virtual void LateUpdate()
    {
        // OnGUI runs after LateUpdate, so a click is acted on in the following frame.
        if (idiomalisto)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
    
    public virtual void OnGUI()
    {
        if (videoone.ok)
        {
            GUI.skin = botton;
            int idioma;
            // The button rectangles are fractions of the screen. At 1000×500 the English button
            // sits at 400,205 with a size of 100×50, and the Spanish button starts right beside it
            // at x 500.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.41f, Screen.width * 0.1f, Screen.height * 0.1f), banderaEn))
            {
                idiomalisto = true;
                idioma = 0;
                PlayerPrefs.SetInt("IdiomaSelect", idioma);
            }
            
            if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.41f, Screen.width * 0.1f, Screen.height * 0.1f), banderaEs))
            {
                idiomalisto = true;
                idioma = 1;
                PlayerPrefs.SetInt("IdiomaSelect", idioma);
            }
        }
    }
}
