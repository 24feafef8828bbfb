/*
 * Spanish version of the start menu, kept running when the stored language is 1 and disabled in
 * Start when it is 0; other values also leave it running. It saves the typed name to PlayerPrefs
 * and shows the ship arrows and a Jugar button only for a non-empty name. Each arrow press also
 * resets FadeOut.alphaFadeValue to 1. Jugar stores the ship index and sets playNowMode, and the
 * next OnGUI pass then loads the following scene.
 */
using System;
using UnityEngine;
[Serializable]
public class Menu_GUIES : MonoBehaviour
{
	public static bool idiomalisto;
	public static bool playNowMode;
	public static float playNowModeStarted;
	public static int mySpaceSelect;
	public GameObject cam1;
	public GameObject GuiObjetSelect;
	public GameObject desOscurecer;
	private string currentMenu;
	private object windowRect1;
	private object windowRect2;
	private object windowRect3;
	private object windowRect4;
	private object windowRect5;
	public int IdiomaSelect;
	public GUISkin botton;

	public Menu_GUIES()
	{
		currentMenu = string.Empty;
	}

	public static string myPlayerName = "MyName";

	public virtual void Start()
	{
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		if (IdiomaSelect == 0)
		{
			base.enabled = false;
		}
		Screen.lockCursor = false;
		// This replaces whatever camera was assigned in the inspector with the object named Main
		// Camera.
		cam1 = GameObject.Find("Main Camera");
		myPlayerName = PlayerPrefs.GetString("playerName");
		// This is set even when the component was just disabled, because disabling does not stop
		// Start.
		idiomalisto = true;
		windowRect1 = new Rect(Screen.width / 2 - 310, Screen.height / 2 - 90, 380, 280);
		windowRect2 = new Rect(Screen.width / 2 + 85, Screen.height / 2 - 90, 220, 100);
		windowRect3 = new Rect(Screen.width / 2 + 85, Screen.height / 2 + 55, 220, 100);
		windowRect4 = new Rect(Screen.width * 0.429f, Screen.height * 0.1f, Screen.width * 0.55f, Screen.height * 0.3f);
		// These are fractions of the screen, so on a 1280 by 720 screen the text field sits at
		// 544, 108.
		windowRect5 = new Rect(Screen.width * 0.425f, Screen.height * 0.15f, Screen.width * 0.15f, Screen.height * 0.3f);
		playNowMode = false;
	}

	public virtual void OnGUI()
	{
		GUI.skin = botton;
		if (playNowMode)
		{
			playNowFunction();
		}
		else
		{
			GUI.Label((Rect)windowRect4, "Por favor ingresa tu nombre:");
			myPlayerName = GUI.TextField((Rect)windowRect5, myPlayerName);
			// The name is written on every edit, so the stored name follows the field.
			if (GUI.changed)
			{
				PlayerPrefs.SetString("playerName", myPlayerName);
			}
			if (myPlayerName == string.Empty)
			{
				GUI.Label(new Rect(Screen.width * 0.39f, Screen.height * 0.2f, Screen.width * 0.55f, Screen.height * 0.1f), "Primero ingresa tu nombre para poder jugar");
			}
			else
			{
				if (GUI.Button(new Rect(Screen.width * 0.415f, Screen.height * 0.78f, Screen.width * 0.05f, Screen.height * 0.04f), "<--"))
				{
					desOscurecer.active = true;
					FadeOut.alphaFadeValue = 1;
					// Below 0 wraps to 1; with only two ships, both arrows simply toggle between 0
					// and 1.
					if (mySpaceSelect <= 0)
					{
						mySpaceSelect = 1;
					}
					else
					{
						mySpaceSelect = mySpaceSelect - 1;
					}
				}
				if (GUI.Button(new Rect(Screen.width * 0.485f, Screen.height * 0.78f, Screen.width * 0.05f, Screen.height * 0.04f), "-->"))
				{
					desOscurecer.active = true;
					FadeOut.alphaFadeValue = 1;
					if (mySpaceSelect >= 1)
					{
						mySpaceSelect = 0;
					}
					else
					{
						mySpaceSelect = mySpaceSelect + 1;
					}
				}
				GUI.Label(new Rect(560, 55, 260, 100), string.Empty);
				if (GUI.Button(new Rect(Screen.width * 0.425f, Screen.height * 0.92f, Screen.width * 0.1f, Screen.height * 0.04f), "Jugar"))
				{
					currentMenu = "playnow";
					playNowMode = true;
					playNowModeStarted = Time.time;
					// Only ship 0 or 1 can be stored, since the arrows keep the index in that
					// range.
					PlayerPrefs.SetInt("SpaceSelect", mySpaceSelect);
					GuiObjetSelect.active = false;
				}
				GUI.Label(new Rect(Screen.width * 0.429f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.3f), "Selecciona Nave");
			}
		}
	}

	public virtual void playNowFunction()
	{
		// This relies on the game scene coming right after this menu in the build order.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	public virtual void Main()
	{
	}
}
