/*
 * Ends the demo once this object reaches z -310 or beyond. It freezes time, mutes audio and
 * toggles the cursor, then covers the screen with a language-specific image and a quit button.
 */
using System;
using Boo.Lang;
using UnityEngine;

/*
 * Acaba la demo en Alfa Explorer
 * */
[Serializable]
public class Demo : MonoBehaviour
{
    public bool Once;
    public Texture2D blackTexture;
    public Texture2D blackTexture2;
    private Transform myTransfrom;
    public int IdiomaSelect;
    public GUISkin botton;
    public Demo()
    {
        Once = true;
    }
	public virtual void Start()
	{
        myTransfrom = transform;
        IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
    }
	public virtual void LateUpdate()
	{
        // Once guards the pause so it runs one time. While Once is false, OnGUI shows the overlay.
        if (!(myTransfrom.position.z > -310) && Once == true)
        {
            Once = false;
            Time.timeScale = 0;
            AudioListener.volume = 0;
            // These lines flip the current cursor settings rather than setting fixed values.
            Screen.showCursor = !Screen.showCursor;
            Screen.lockCursor = !Screen.lockCursor;

        }
	}

    public virtual void OnGUI()
    {
        GUI.skin = botton;
        // Language 0 gets blackTexture2 and "Exit". Any other language gets blackTexture and
        // "Salir".
        if (IdiomaSelect == 0)
        {
            if (Once == false)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture2);
                // OnGUI keeps running at timeScale 0, so the button still responds while the game
                // is frozen.
                if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .8f, Screen.width * .15f, Screen.height * .1f), "Exit"))
                    Application.Quit();
            }
        }
        else
            if (Once == false)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
                if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * .8f, Screen.width * .15f, Screen.height * .1f), "Salir"))
                    Application.Quit();
            }
    
    }
    
	public virtual void Main()
	{
    }
}
