/*
 * Shows the end-of-round score screen: it reads the final score and the ten saved high scores from
 * PlayerPrefs, then draws them with a background and three navigation buttons. Start must run
 * first, because it fills the score fields and the language flag that OnGUI and Update read.
 * Update raises the displayed score step by step toward the final value. OnGUI then draws the
 * high-score table, that displayed score and the buttons every GUI pass, picking English or
 * Spanish text and textures from the language flag.
 */
using UnityEngine;

[System.Serializable]
public class UpdateScore : MonoBehaviour {
	/// <summary>
	/// Ten rank slots filled by UpdateHScore; slot N comes from the PlayerPrefs key prefix N-1
	/// (slot 1 from "0HScore"), and OnGUI prints each as name, separator, score.
	/// </summary>
	public int stScore1;
	public string stName1 ;
	public int stScore2;
	public string stName2;
	public int stScore3;
	public string stName3;
	public int stScore4;
	public string stName4;
	public int stScore5;
	public string stName5;
	public int stScore6;
	public string stName6;
	public int stScore7;
	public string stName7;
	public int stScore8;
	public string stName8;
	public int stScore9;
	public string stName9;
	public int stScore10;
	public string stName10;
	/// <summary>
	/// Skin applied before the labels and buttons in OnGUI are drawn.
	/// </summary>
	public GUISkin botton;
	
	/// <summary>
	/// Final score read from "ScoreCount" in Start; it is both the target of the count-up and the
	/// value that picks the background texture.
	/// </summary>
	public int Scoremax;
	/// <summary>
	/// Number shown beside "My Score"; it starts at 0 and climbs toward Scoremax in Update.
	/// </summary>
	public int ScorePrint;
	/// <summary>
	/// Float accumulator behind ScorePrint, so per-frame increments smaller than 1 still add up
	/// instead of being cut off by the int cast.
	/// </summary>
	private float ScoreCounting;
	/// <summary>
	/// Good-score threshold, set on the component; shown after a plus sign and compared with
	/// Scoremax to choose the background.
	/// </summary>
	public int Requerido;
	/// <summary>
	/// 0 selects English; any other stored value takes the Spanish branches in Start and OnGUI.
	/// </summary>
	private int IdiomaSelect;
	
	/// <summary>
	/// Full-screen backgrounds in language pairs (ENG for English, plain for Spanish): base for
	/// Requerido up to 4999, 2 for below Requerido, 3 for 5000 and above.
	/// </summary>
	public Texture2D blackTexture;
	public Texture2D blackTextureENG;
	public Texture2D blackTexture2;
	public Texture2D blackTexture2ENG;
	public Texture2D blackTexture3;
	public Texture2D blackTexture3ENG;
	
	/// <summary>
	/// One music clip per language, put on this object's AudioSource in Start.
	/// </summary>
	public AudioClip sonidoENG;
	public AudioClip sonidoESP;
	
	
	
	public virtual void Start (){
		Scoremax = PlayerPrefs.GetInt("ScoreCount");
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		UpdateHScore();
		// Both flags are inverted rather than set, so the end result depends on the cursor state
		// when this scene starts.
		Screen.showCursor = !Screen.showCursor;
		Screen.lockCursor = !Screen.lockCursor;
		
		
		if(IdiomaSelect == 0)
		{
			
			// Needs an AudioSource on this GameObject; if it is already playing, its clip is left
			// unchanged and the language clip is not used.
			if(!audio.isPlaying){
					audio.clip = sonidoENG;
					audio.Play();
			}
		}
		else
		{
			if(!audio.isPlaying){
					audio.clip = sonidoESP;
					audio.Play();
			}
			
		}
	}
	
	/// <summary>
	/// The count-up is tied to time, not frames: ScoreCounting grows by 300 per second, about 5 per
	/// frame at 60 fps, so a Scoremax of 1500 is reached in about 5 seconds, after which ScorePrint
	/// stays pinned to Scoremax.
	/// </summary>
	public virtual void Update (){
		if(ScorePrint < Scoremax)
			ScorePrint = (int)(ScoreCounting += 1*Time.deltaTime*300);
		else
			ScorePrint = Scoremax;
		
	}
	
	/// <summary>
	/// Missing keys read back as 0 and the empty string, so a rank never saved shows as "  |  0".
	/// </summary>
	public virtual void UpdateHScore (){
		stScore1 = PlayerPrefs.GetInt("0HScore");
		stName1 = PlayerPrefs.GetString("0HScoreName");
		stScore2 = PlayerPrefs.GetInt("1HScore");
		stName2 = PlayerPrefs.GetString("1HScoreName");
		stScore3 = PlayerPrefs.GetInt("2HScore");
		stName3 = PlayerPrefs.GetString("2HScoreName");
		stScore4 = PlayerPrefs.GetInt("3HScore");
		stName4 = PlayerPrefs.GetString("3HScoreName");
		stScore5 = PlayerPrefs.GetInt("4HScore");
		stName5 = PlayerPrefs.GetString("4HScoreName");
		stScore6 = PlayerPrefs.GetInt("5HScore");
		stName6 = PlayerPrefs.GetString("5HScoreName");
		stScore7 = PlayerPrefs.GetInt("6HScore");
		stName7 = PlayerPrefs.GetString("6HScoreName");
		stScore8 = PlayerPrefs.GetInt("7HScore");
		stName8 = PlayerPrefs.GetString("7HScoreName");
		stScore9 = PlayerPrefs.GetInt("8HScore");
		stName9 = PlayerPrefs.GetString("8HScoreName");
		stScore10 = PlayerPrefs.GetInt("9HScore");
		stName10 = PlayerPrefs.GetString("9HScoreName");
	}
	
	public virtual void OnGUI(){
		if(IdiomaSelect == 0)
		{ //ENGLISH
			// The 5000 check only applies when the first test fails; with Requerido 2000, a
			// Scoremax of 1500 gives blackTexture2ENG, 3000 gives blackTextureENG and 6000 gives
			// blackTexture3ENG.
			if( Scoremax >= Requerido && Scoremax < 5000)
				GUI.DrawTexture(new Rect(0,0, Screen.width , Screen.height), blackTextureENG);
			else if(Scoremax >= 5000)
				GUI.DrawTexture(new Rect(0,0, Screen.width , Screen.height), blackTexture3ENG);
			else
				GUI.DrawTexture(new Rect(0,0, Screen.width , Screen.height), blackTexture2ENG);
				
			GUI.skin = botton;
			// Rows run from 30% to 75% of screen height in 5% steps, in the column at 30% of
			// width.
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.3f, Screen.width*0.15f, Screen.height*0.1f),stName1 +"  |  "+ stScore1);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.35f, Screen.width*0.15f, Screen.height*0.1f),stName2 +"  |  "+ stScore2);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.4f, Screen.width*0.15f, Screen.height*0.1f),stName3 +"  |  "+ stScore3);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.45f, Screen.width*0.15f, Screen.height*0.1f),stName4 +"  |  "+ stScore4);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.5f, Screen.width*0.15f, Screen.height*0.1f),stName5 +"  |  "+ stScore5);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.55f, Screen.width*0.15f, Screen.height*0.1f),stName6 +"  |  "+ stScore6);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.6f, Screen.width*0.15f, Screen.height*0.1f),stName7 +"  |  "+ stScore7);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.65f, Screen.width*0.15f, Screen.height*0.1f),stName8 +"  |  "+ stScore8);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.7f, Screen.width*0.15f, Screen.height*0.1f),stName9 +"  |  "+ stScore9);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.75f, Screen.width*0.15f, Screen.height*0.1f),stName10 +"  |  "+ stScore10);
			
			// Shows ScorePrint rather than Scoremax, so the number visibly counts up.
			GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.3f, Screen.width*0.35f, Screen.height*0.1f)," My Score: "+ScorePrint);
			GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.4f, Screen.width*0.35f, Screen.height*0.1f)," Good Score: +"+Requerido);
			// GUI.Button returns true in the frame it is clicked. Scenes are loaded by build index
			// relative to this one: one back to retry, four back for the main menu, so the build
			// order must keep those scenes at those offsets.
			if(GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.7f, Screen.width*0.35f, Screen.height*0.1f)," Exit "))
				Application.Quit();
			if(GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.6f, Screen.width*0.35f, Screen.height*0.1f)," try again "))
				Application.LoadLevel(Application.loadedLevel-1);
			if(GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.5f, Screen.width*0.35f, Screen.height*0.1f)," Main Menu "))
				Application.LoadLevel(Application.loadedLevel-4);
			
		}
		else
		{
			// Same thresholds and layout as the English branch, with the non-ENG textures and
			// Spanish text.
			if( Scoremax >= Requerido && Scoremax < 5000)
				GUI.DrawTexture(new Rect(0,0, Screen.width , Screen.height), blackTexture);
			else if (Scoremax >= 5000)
				GUI.DrawTexture(new Rect(0,0, Screen.width , Screen.height), blackTexture3);
			else
				GUI.DrawTexture(new Rect(0,0, Screen.width , Screen.height), blackTexture2);
				
			GUI.skin = botton;
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.3f, Screen.width*0.15f, Screen.height*0.1f),stName1 +"  |  "+ stScore1);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.35f, Screen.width*0.15f, Screen.height*0.1f),stName2 +"  |  "+ stScore2);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.4f, Screen.width*0.15f, Screen.height*0.1f),stName3 +"  |  "+ stScore3);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.45f, Screen.width*0.15f, Screen.height*0.1f),stName4 +"  |  "+ stScore4);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.5f, Screen.width*0.15f, Screen.height*0.1f),stName5 +"  |  "+ stScore5);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.55f, Screen.width*0.15f, Screen.height*0.1f),stName6 +"  |  "+ stScore6);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.6f, Screen.width*0.15f, Screen.height*0.1f),stName7 +"  |  "+ stScore7);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.65f, Screen.width*0.15f, Screen.height*0.1f),stName8 +"  |  "+ stScore8);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.7f, Screen.width*0.15f, Screen.height*0.1f),stName9 +"  |  "+ stScore9);
			GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.75f, Screen.width*0.15f, Screen.height*0.1f),stName10 +"  |  "+ stScore10);
			
			GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.3f, Screen.width*0.35f, Screen.height*0.1f)," Mi Puntaje: "+ScorePrint);
			GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.4f, Screen.width*0.35f, Screen.height*0.1f)," Buen puntaje  : +"+Requerido);
			if(GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.7f, Screen.width*0.35f, Screen.height*0.1f)," Salir "))
				Application.Quit();
			if(GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.6f, Screen.width*0.35f, Screen.height*0.1f)," Jugar de Nuevo "))
				Application.LoadLevel(Application.loadedLevel-1);
			if(GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.5f, Screen.width*0.35f, Screen.height*0.1f)," Menu Principal"))
				Application.LoadLevel(Application.loadedLevel-4);
		}
	}
}
