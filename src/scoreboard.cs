/*
 * Shows the running kill count in a box near the top-right corner and files a finished score into
 * a ten-slot high-score table kept in PlayerPrefs. The box is labelled in Spanish when the stored
 * language is 1 and in English otherwise. While the static fade flag is set, the box alpha ramps
 * down, and a delayed notite call clears the flag.
 */
using System;
using UnityEngine;
[Serializable]
public class scoreBoard : MonoBehaviour
{
	public GUISkin skin;
	private bool displayingHighscore;
	private string playerName;
	private string scoreText;
	private bool hidestats;
	private int scoreBoardHeight;
	private GameSetup gameSetupScript;

	public static int kills;
	private int IdiomaSelect;

	public static bool titeleaScore;

	public float alphaFadeValue;

	public scoreBoard()
	{
		playerName = string.Empty;
		scoreText = "Loading scores";
		hidestats = true;
		scoreBoardHeight = 60;
		alphaFadeValue = 1;
	}

	static scoreBoard ()
	{
	}

	public virtual void Awake()
	{
		gameSetupScript = (GameSetup)GetComponent(typeof(GameSetup));
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		playerName = PlayerPrefs.GetString("playerName");
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin;
		if (titeleaScore)
		{
			if (!(alphaFadeValue < 0))
			{
				// Alpha falls by half of deltaTime per call, taking about two seconds to go from 1
				// to below 0, and then snaps back to 1.
				alphaFadeValue -= Mathf.Clamp01(Time.deltaTime / 2);
			}
			else
			{
				alphaFadeValue = 1;
			}
			GUI.color = new Color(255, 255, 255, alphaFadeValue);
			// This is scheduled on every call while fading, and whichever call fires first clears
			// the flag.
			Invoke("notite", 5);
		}
		if (IdiomaSelect == 1)
		{
			scoreText = "Puntaje:\n ";
		}
		else
		{
			scoreText = "Score:\n ";
		}
		scoreText += kills.ToString() + "\n";
		// The box is 175 wide and starts 185 from the right edge, so on an 800-wide screen it
		// begins at x = 615.
		GUILayout.BeginArea(new Rect(Screen.width - 185, 20, 175, scoreBoardHeight));
		GUILayout.Box(scoreText);
		GUILayout.EndArea();
	}

	public virtual void notite()
	{
		titeleaScore = false;
	}

	public virtual void PoneScore()
	{
		PlayerPrefs.SetInt("ScoreCount", kills);
		AddScore(playerName, kills);
	}

	// Add a new high score
	public virtual void AddScore(string name, int score)
	{
		// Slots stay sorted from high to low: a larger carried score takes the slot and the old
		// entry moves down. Adding 40 to 50, 30 gives 50, 40, 30, and ties keep the older entry
		// above. Missing slots get the carried entry first, then 0 with an empty name.
		int newScore = score;
		string newName = name;
		// loop through all scores
		for (int i = 0; i < 10; i = i + 1)
		{
			if (PlayerPrefs.HasKey(i + "HScore"))
			{
				// this score is higher than the one in the spot we're looking at
				if (PlayerPrefs.GetInt(i + "HScore") < newScore)
				{
					int tempScore = PlayerPrefs.GetInt(i + "HScore");
					string tempName = PlayerPrefs.GetString(i + "HScoreName");
					PlayerPrefs.SetInt(i + "HScore", newScore);
					PlayerPrefs.SetString(i + "HScoreName", newName);
					// carry the old score further down the table
					newScore = tempScore;
					newName = tempName;
				}
			}
			else
			{
				PlayerPrefs.SetInt(i + "HScore", newScore);
				PlayerPrefs.SetString(i + "HScoreName", newName);
				// nothing left to move down
				newScore = 0;
				newName = string.Empty;
			}
		}
	}

	public virtual void Main()
	{
	}
}
