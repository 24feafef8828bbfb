/*
 * English start menu that asks for a name, saves it to PlayerPrefs as it is typed, and offers ship
 * toggling and a Play button once the name is non-empty. Start turns this component off when the
 * stored language is 1, which leaves the screen to the Spanish menu. Pressing Play stores the ship
 * choice and sets a static flag, and the next OnGUI pass then loads the scene after this one in
 * the build order.
 */
using System;
using UnityEngine;
[Serializable]
public class Menu_GUIENG : MonoBehaviour
{
	/// <summary>
	/// This is static, so it is shared across instances and survives the scene load; Start resets
	/// it to false.
	/// </summary>
	public static bool playNowMode;
	public static float playNowModeStarted;
	public static int mySpaceSelect;
	public static int myIdiomaSelect;
	public GUISkin botton;
	public GameObject cam1;
	public GameObject desOscurecer;
	public GameObject GuiObjetSelect;
	public int IdiomaSelect;
	private string currentMenu;
	private object windowRect1;
	private object windowRect2;
	private object windowRect3;
	private object windowRect4;
	private object windowRect5;

	public Menu_GUIENG()
	{
		currentMenu = string.Empty;
	}

	public static string myPlayerName = "MyName";

	public virtual void Start()
	{
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		if (IdiomaSelect == 1)
		{
			// Disabling only stops OnGUI calls, and the rest of Start still runs. A missing key
			// reads as 0, so English is the default.
			base.enabled = false;
		}
		Screen.lockCursor = false;
		myPlayerName = PlayerPrefs.GetString("playerName");
		windowRect1 = new Rect(Screen.width / 2 - 310, Screen.height / 2 - 90, 380, 280);
		windowRect2 = new Rect(Screen.width / 2 + 85, Screen.height / 2 - 90, 220, 100);
		windowRect3 = new Rect(Screen.width / 2 + 85, Screen.height / 2 + 55, 220, 100);
		// These are sized by screen fractions, so on a 1000-wide screen the prompt starts at x =
		// 429.
		windowRect4 = new Rect(Screen.width * 0.429f, Screen.height * 0.1f, Screen.width * 0.55f, Screen.height * 0.3f);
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
			GUI.Label((Rect)windowRect4, "Please enter your name:");
			myPlayerName = GUI.TextField((Rect)windowRect5, myPlayerName);
			// This is true when a control changed in this event, so the name is saved on each
			// edit.
			if (GUI.changed)
			{
				PlayerPrefs.SetString("playerName", myPlayerName);
			}
			if (myPlayerName == string.Empty)
			{
				GUI.Label(new Rect(Screen.width * 0.39f, Screen.height * 0.2f, Screen.width * 0.55f, Screen.height * 0.1f), "After entering your name you can start playing!");
			}
			else
			{
				if (GUI.Button(new Rect(Screen.width * 0.415f, Screen.height * 0.78f, Screen.width * 0.05f, Screen.height * 0.04f), "<--"))
				{
					desOscurecer.active = true;
					// Both arrows flip between ship 0 and ship 1: here 0 becomes 1 and 1 becomes
					// 0.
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
				if (GUI.Button(new Rect(Screen.width * 0.425f, Screen.height * 0.92f, Screen.width * 0.1f, Screen.height * 0.04f), "Play"))
				{
					currentMenu = "playnow";
					// Scene loading waits for the next OnGUI pass, which takes the playNowMode
					// branch.
					playNowMode = true;
					playNowModeStarted = Time.time;
					PlayerPrefs.SetInt("SpaceSelect", mySpaceSelect);
					GuiObjetSelect.active = false;
				}
				GUI.Label(new Rect(Screen.width * 0.429f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.3f), "Select SpaceShip");
			}
		}
	}

	public virtual void playNowFunction()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	public virtual void Main()
	{
	}
}
