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

    public MovieTexture Video = default(MovieTexture);

    public MovieTexture VideoENG = default(MovieTexture);

    public int levelToLoad;

    public bool played;

    public int IdiomaSelect;

    public AudioClip audioESP = default(AudioClip);

    public AudioClip audioENG = default(AudioClip);

    public Texture2D blackTexture = default(Texture2D);

    public Texture2D blackTextureENG = default(Texture2D);

    public virtual void Start()
    {
        IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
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
                videotwo.ok = false;
                Application.LoadLevel(checked(Application.loadedLevel + 1));
            }
        }
    }

    public virtual void Main()
    {
    }
}
