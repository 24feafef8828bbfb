/*
 * Plays an intro movie full screen through OnGUI. A saved IdiomaSelect of 0 selects the English
 * movie and audio; any other value selects Spanish audio with the assigned Video. Once the movie
 * has been drawn, Update sets the static ok flag when it ends or Escape is pressed. OnGUI then
 * shows a still texture for the chosen language, and any key clears ok and loads the next scene by
 * build index.
 */
using System;
using UnityEngine;

[Serializable]
public class videotwo : MonoBehaviour
{
    public videotwo()
    {
        levelToLoad = 1;
    }

    static videotwo()
    {
        ok = false;
    }

    public static bool ok;

    public MovieTexture Video;

    public MovieTexture VideoENG;

    public int levelToLoad;

    public bool played;

    public int IdiomaSelect;

    public AudioClip audioESP;

    public AudioClip audioENG;

    public Texture2D blackTexture;

    public Texture2D blackTextureENG;

    public virtual void Start()
    {
        // GetInt returns 0 for a missing key, so an unset preference selects English.
        IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
        // These toggle rather than set, so the result depends on the cursor state the scene
        // started with.
        Screen.showCursor = !Screen.showCursor;
        Screen.lockCursor = !Screen.lockCursor;
        if (IdiomaSelect == 0)
        {
            audio.clip = audioENG;
            audio.Play();
            Video = VideoENG;
        }
        else
        {
            audio.clip = audioESP;
            audio.Play();
        }
        Video.Play();
    }

    public virtual void OnGUI()
    {
        if (videotwo.ok)
        {
            if (IdiomaSelect == 0)
            {
                GUI.DrawTexture(
                    new Rect(0f, 0f, Screen.width, Screen.height),
                    blackTextureENG);
            }
            else
            {
                GUI.DrawTexture(
                    new Rect(0f, 0f, Screen.width, Screen.height),
                    blackTexture);
            }
        }
        else
        {
            PlayVideo();
        }
    }

    /// <summary>
    /// Both branches draw the same Video field, because Start already swapped in the English movie
    /// when needed.
    /// </summary>
    public virtual void PlayVideo()
    {
        if (IdiomaSelect == 0)
        {
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Video);
            played = true;
        }
        else
        {
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Video);
        }
        played = true;
    }

    public virtual void Update()
    {
        // The end check waits until PlayVideo has drawn once, so isPlaying is not read before the
        // first GUI pass.
        if (played)
        {
            if (Video.isPlaying)
            {
                if (Input.GetButtonDown("Escape"))
                {
                    videotwo.ok = true;
                }
            }
            else
            {
                videotwo.ok = true;
            }
        }
        if (videotwo.ok)
        {
            if (Input.anyKey)
            {
                // ok is static and would carry into the next scene, so it is cleared before
                // loading.
                videotwo.ok = false;
                Application.LoadLevel(Application.loadedLevel + 1);
            }
        }
    }

    public virtual void Main()
    {
    }
}
