/*
 * Once videotwo.ok is set, covers the whole screen with an image in the language that SelectIdioma
 * stored. Pressing any key loads the next scene by build index.
 */
using System;
using UnityEngine;

[Serializable]
public class StartTeclas : MonoBehaviour
{
    public int IdiomaSelect;
    public Texture2D blackTexture;
    public Texture2D blackTextureENG;
    
    public virtual void Start()
    {
        // GetInt returns 0 when the key is absent, so with no saved choice the English image is
        // shown.
        IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
    }
    
    public virtual void OnGUI()
    {
        if (videotwo.ok)
        {
            if (IdiomaSelect == 0)
            {
                GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blackTextureENG);
            }
            else
            {
                GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blackTexture);
            }
        }
    }
    
    public virtual void Update()
    {
        if (videotwo.ok && Input.anyKey)
        {
            // anyKey stays true while a key is held, so the load is requested on every frame the
            // key is down.
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
