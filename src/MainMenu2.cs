/*
 * Runs a Unity main menu drawn with the immediate-mode GUI. Start reads the chosen language and
 * ten saved high-score entries from PlayerPrefs. OnGUI then runs every GUI event and uses three
 * bool flags to pick what to draw: the main menu buttons, or the options, scoreboard or credits
 * screen with a back button. The language picks Spanish text when it is 1 and English otherwise.
 * The options screen calls the quality and volume helpers, which change QualitySettings and
 * AudioListener.volume directly, and Scoreboardbool is static, so every instance of the class
 * shares it.
 */
using UnityEngine;

/*Scoreboard code*/

[System.Serializable]
public class MainMenu2 : MonoBehaviour {
	public GUISkin botton;
	/// <summary>
	/// Read once in Start and compared only with 1; any other value, including the 0 that GetInt
	/// returns when the key is absent, gives the English branch.
	/// </summary>
	int IdiomaSelect;
	public Texture2D blackTexture;
	public Texture2D blackTexture2;
	public bool Creditsbool = false;
	public bool Optionsbool = false;
	/// <summary>
	/// Because it is static, a new instance of this component does not reset it, and Start does not
	/// clear it either.
	/// </summary>
	public static bool Scoreboardbool = false; //bool used to display the scoreboard
	public bool mostrarcalidades= false;
	public bool mostrarsonido = false;
	
	//0
	public int stScore1 = 0;
    /// <summary>
    /// The ten score and name pairs are slots 0 to 9; stScoreN and stNameN are filled from the keys
    /// "(N-1)HScore" and "(N-1)HScoreName" by UpdateHScore.
    /// </summary>
    public string stName1; 
    //1
	public int stScore2 = 0;
    public string stName2; //string that stores the name
    //2
    public int stScore3 = 0;
    public string stName3; //string that stores the name
    //3
    public int stScore4 = 0;
    public string stName4; //string that stores the name
    //4
    public int stScore5 = 0;
    public string stName5; //string that stores the name
    //5
    public int stScore6 = 0;
    public string stName6; //string that stores the name
    //6
    public int stScore7 = 0;
    public string stName7; //string that stores the name
    //7
    public int stScore8 = 0;
    public string stName8; //string that stores the name
    //8
    public int stScore9 = 0;
    public string stName9; //string that stores the name
    //9
    public int stScore10 = 0;
    public string stName10; //string that stores the name

	
	 /// <summary>
	 /// Unity calls Start once before the first OnGUI, so the language and scores are already
	 /// loaded when the first frame is drawn.
	 /// </summary>
	 public virtual void Start() { //Cuando el escript es llamado a qui se realizan los cambios.
	    IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
	 	// This is the only call to UpdateHScore shown, so scores saved later in the same scene
	 	// show up only after the component starts again.
	 	UpdateHScore(); //Gives Values to the strings
	 }
	 
	 /*UPDATE HISTORIC SCORE*/
	 public virtual void UpdateHScore()
	 {
		 //0
         stScore1 = PlayerPrefs.GetInt("0HScore");
         // Each key is the slot digit followed by HScore or HScoreName; a key that is absent reads
         // as 0 for the score and as PlayerPrefs' default string for the name.
         stName1 = PlayerPrefs.GetString("0HScoreName");
         //1
         stScore2 = PlayerPrefs.GetInt("1HScore");
         stName2 = PlayerPrefs.GetString("1HScoreName");
         //2
         stScore3 = PlayerPrefs.GetInt("2HScore");
         stName3 = PlayerPrefs.GetString("2HScoreName");
         //3
         stScore4 = PlayerPrefs.GetInt("3HScore");
         stName4 = PlayerPrefs.GetString("3HScoreName");
         //4
         stScore5 = PlayerPrefs.GetInt("4HScore");
         stName5 = PlayerPrefs.GetString("4HScoreName");
         //5
         stScore6 = PlayerPrefs.GetInt("5HScore");
         stName6 = PlayerPrefs.GetString("5HScoreName");
         //6
         stScore7 = PlayerPrefs.GetInt("6HScore");
         stName7 = PlayerPrefs.GetString("6HScoreName");
         //7
         stScore8 = PlayerPrefs.GetInt("7HScore");
         stName8 = PlayerPrefs.GetString("7HScoreName");
         //8
         stScore9 = PlayerPrefs.GetInt("8HScore");
         stName9 = PlayerPrefs.GetString("8HScoreName");
         //9
         stScore10 = PlayerPrefs.GetInt("9HScore");
         stName10 = PlayerPrefs.GetString("9HScoreName");
	 }
	
	/// <summary>
	/// Empty; all per-frame work happens in OnGUI.
	/// </summary>
	public virtual void Update () {}
	
	/*SCORE DISPLAY*/
	public virtual void OnGUI(){
		// The skin must be set before any control, since GUI.skin applies only to controls drawn
		// after it in this call.
		GUI.skin = botton;
		
		// Drawn in both languages. Rows step down 5% of the screen height, from 30% to 75%; on a
		// 1080-pixel-high screen row 1 sits at y=324 and row 10 at y=810, each showing "name  |
		// score".
		if(Scoreboardbool) {
			//0
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.3f , Screen.width * 0.15f, Screen.height * 0.1f), (stName1 + "  |  " + stScore1));
			//1
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.35f , Screen.width * 0.15f, Screen.height * 0.1f), (stName2 + "  |  " + stScore2));
			//2
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.4f , Screen.width * 0.15f, Screen.height * 0.1f), (stName3 + "  |  " + stScore3));
			//3
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.45f , Screen.width * 0.15f, Screen.height * 0.1f), (stName4 + "  |  " + stScore4));
			//4
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.5f , Screen.width * 0.15f, Screen.height * 0.1f), (stName5 + "  |  " + stScore5));
			//5
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.55f , Screen.width * 0.15f, Screen.height * 0.1f), (stName6 + "  |  " + stScore6));
			//6
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.6f , Screen.width * 0.15f, Screen.height * 0.1f), (stName7 + "  |  " + stScore7));
			//7
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.65f , Screen.width * 0.15f, Screen.height * 0.1f), (stName8 + "  |  " + stScore8));
			//8
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.7f , Screen.width * 0.15f, Screen.height * 0.1f), (stName9 + "  |  " + stScore9));
			//9
			GUI.Label(new Rect(Screen.width *0.45f, Screen.height * 0.75f , Screen.width * 0.15f, Screen.height * 0.1f), (stName10 + "  |  " + stScore10));
			
		}
		
		// Both branches have the same structure. They differ in their strings and in the Exit
		// button's x position (0.65 here, 0.6 in English).
		if (IdiomaSelect==1)
		{
		// Full-screen background: blackTexture normally, blackTexture2 while the credits screen is
		// open.
		if (Creditsbool == false) {GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),blackTexture);}
		else GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),blackTexture2) ;
		
		
		
		// The main menu appears only when no sub-screen flag is set; otherwise the else block
		// draws the back button.
		if (Optionsbool==false && Scoreboardbool==false && Creditsbool==false)
		{
		GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.1f),
		 "Menú Principal");
		
		// SALIR DEL JUEGO
		if (GUI.Button (new Rect(Screen.width * 0.65f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Salir"))
		 Application.Quit();
		
		// IR AL NIVEL 1 
		if(GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Jugar"))
		 Application.LoadLevel(Application.loadedLevel + 1);
		
		 // IR AL MENÚ DE OPCIONES
		 if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Opciones"))
		 {
		 	// GUI.Button returns true only in the event where it is clicked, so the new flags take
		 	// effect on the next OnGUI pass, which skips this block and shows the options screen.
		 	Optionsbool = true;
		 	mostrarcalidades = true;
		 	mostrarsonido = true;
		 }
		 
		 //IR AL MENU DE PUNTAJE ALTO
		 if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Puntajes"))
		 {
		 	// Setting this hides the main menu and shows the rows drawn at the top of OnGUI.
		 	Scoreboardbool = true;
		 }
		 
		// IR AL MENÚ DE CREDITOS
				if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.1f),
				"Creditos"))
				{
					// On the next pass the background changes to blackTexture2, and only the back
					// button is drawn over it.
					Creditsbool = true;
				}
		}
		else 
		{
//VOLVER AL MENÚ PRINCIPAL
		if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Menú Principal"))
		 {
		 	// The back button uses the same rect as the Credits button (0.4, 0.8). Clearing all
		 	// three flags brings back the main menu.
		 	Creditsbool = false;
		 	Scoreboardbool = false;
		 	Optionsbool = false;
		 }
								
			// Each main-menu button sets one flag only, so this holds for as long as Options is
			// open. The settings controls are drawn under the back button.
			if (Optionsbool && Scoreboardbool==false && Creditsbool==false)
			{
				QualityControlESP();
				VolumeControlESP();
			}
		}
		}
		
		else
		{
		// Mirrors the Spanish branch with English text; the flags are shared, so switching
		// language keeps the current screen.
		if (Creditsbool == false) {GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),blackTexture);}
		else GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),blackTexture2) ;
		
		
		
		if (Optionsbool==false && Scoreboardbool==false && Creditsbool==false)
		{
		// Same position as the Spanish title.
		GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.1f),
		 "Main Menu");
		
		// SALIR DEL JUEGO
		if (GUI.Button (new Rect(Screen.width * 0.6f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Exit"))
		 Application.Quit();
		
		// IR AL NIVEL 1 
		if(GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Play"))
		 Application.LoadLevel(Application.loadedLevel + 1);
		
		 // IR AL MENÚ DE OPCIONES
		 if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Options"))
		 {
		 	Optionsbool = true;
		 	mostrarcalidades = true;
		 	mostrarsonido = true;
		 }
		 //IR AL MENU DE PUNTAJE ALTO
		 if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Scoreboard"))
		 {
		 	Scoreboardbool = true;
		 }
		 
		// IR AL MENÚ DE CREDITOS
				if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.1f),
				"Credits"))
				{
					Creditsbool = true;
				}
		}
		else 
		{
//VOLVER AL MENÚ PRINCIPAL
		if(GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Main Menu"))
		 {
		 	Creditsbool = false;
		 	Scoreboardbool = false;
		 	Optionsbool = false;
		 }
								
			// Same condition as the Spanish branch, calling the English helpers.
			if (Optionsbool && Scoreboardbool==false && Creditsbool==false)
			{
				QualityControlENG();
				VolumeControlENG();
			}
		}
		}
		
		
		}
		
		
	
	
	/// <summary>
	/// Draws the title and the "Graficas:" label, then two buttons that move QualitySettings one
	/// level down or up, then a label naming the current level. Increase sits at 45% height and
	/// Reduce at 60%, with the current-level label between them.
	/// </summary>
	public virtual void QualityControlESP () {
		GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.2f),
		 "Opciones");
		
		
		GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Graficas:");
		 
		 // The controls inside are placed with explicit Rects through GUI, not GUILayout, so this
		 // horizontal group does not change where they appear.
		 GUILayout.BeginHorizontal();
		 
		 	if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.1f), "Reducir"))
				QualitySettings.DecreaseLevel();
				
		 	if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.1f), "Incrementar"))
				QualitySettings.IncreaseLevel();
		 
		 GUILayout.EndHorizontal();
		 
		 GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.51f, Screen.width * 0.15f, Screen.height * 0.1f), "Calidad \n Actual:");
		 
		 // Six QualityLevel values map to Spanish names, one per branch; a level outside these six
		 // draws no name.
		 var currentQuality = QualitySettings.currentLevel;
			if(currentQuality == QualityLevel.Fastest)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Bajisima");
			else if(currentQuality == QualityLevel.Fast)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Baja");
			else if(currentQuality == QualityLevel.Simple)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Media Baja");
			else if(currentQuality==QualityLevel.Good)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Media");
			else if(currentQuality==QualityLevel.Beautiful)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Media alta");
			else if(currentQuality==QualityLevel.Fantastic)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Alta");
	}
	
	
	
	/// <summary>
	/// Same layout as the Spanish version, except the title is 0.1 high instead of 0.2 and the
	/// "Current Quality" label is at 53% height instead of 51%.
	/// </summary>
	public virtual void QualityControlENG () {
		GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.1f),
		 "Options");
		
		
		GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Graphics:");
		 
		 GUILayout.BeginHorizontal();
		 
		 	if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.1f), "Reduce"))
				QualitySettings.DecreaseLevel();
				
		 	if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.1f), "Increase"))
				QualitySettings.IncreaseLevel();
		 
		 GUILayout.EndHorizontal();
		 
		 GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.53f, Screen.width * 0.15f, Screen.height * 0.1f), "Current \n Quality:");
		 
		 var currentQuality = QualitySettings.currentLevel;
			if(currentQuality == QualityLevel.Fastest)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Very low");
			else if(currentQuality == QualityLevel.Fast)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Low");
			else if(currentQuality == QualityLevel.Simple)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Medium Low");
			else if(currentQuality==QualityLevel.Good)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Medium");
			else if(currentQuality==QualityLevel.Beautiful)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "Medium High");
			else if(currentQuality==QualityLevel.Fantastic)
				GUI.Label(new Rect((Screen.width * 0.4f), (Screen.height * 0.53f), (Screen.width * 0.15f), (Screen.height * 0.1f)), "High");
	}
	
	/// <summary>
	/// Draws a label and a slider at the right of the screen; the slider controls
	/// AudioListener.volume, the global volume for all audio.
	/// </summary>
	public virtual void VolumeControlESP () {
			
			
			GUI.Label(new Rect(Screen.width * 0.55f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Volumen:");
		 	
			
			// The slider reads the current volume and writes back its value on every pass, so
			// dragging changes the sound at once; the range 0 to 1 matches AudioListener.volume.
			// The value is not saved to PlayerPrefs here.
			AudioListener.volume = GUI.HorizontalSlider(new Rect(Screen.width * 0.55f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.1f),
			AudioListener.volume, 0.0f, 1.0f);
			
			
	}
	/// <summary>
	/// English twin of VolumeControlESP, with the same position and range.
	/// </summary>
	public virtual void VolumeControlENG () {
			
			
			GUI.Label(new Rect(Screen.width * 0.55f, Screen.height * 0.5f, Screen.width * 0.15f, Screen.height * 0.1f),
		 "Volume:");
		 	
			
			AudioListener.volume = GUI.HorizontalSlider(new Rect(Screen.width * 0.55f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.1f),
			AudioListener.volume, 0.0f, 1.0f);
			
			
	}
}
