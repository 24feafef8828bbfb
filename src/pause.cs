/*
 * Toggles pause on the Escape button. While paused, time stops, audio is muted and paused, the
 * player, dialogue, medal and scoreboard scripts are disabled, and mi is shown. OnGUI draws a menu
 * in Spanish when IdiomaSelect is 1 and in English otherwise, with buttons to quit, load an
 * earlier scene or resume. Start must find a Player-tagged object and one named Generalscripts,
 * because every later toggle uses the components cached from them.
 */
using UnityEngine;
[System.Serializable]
public class pause : MonoBehaviour {
	public GameObject mi;
	public bool ps;
	public GUISkin botton;
	/// <summary>
	/// Makes Update restore time scale and volume just once after each unpause. The constructor
	/// sets it true, so the first unpaused Update also resets them.
	/// </summary>
	public bool _once1;
	private GameObject Player;
	private GameObject general;
	private Countbar script;
	private Playerscript script2;
	private DialogueManager script3;
	private DialogueManagerENG script4;
	private MedalManager script5;
	private scoreBoard script6;
	public GameObject Terrainn;
	/// <summary>
	/// 1 selects Spanish text and DialogueManager; any other value selects English text and
	/// DialogueManagerENG.
	/// </summary>
	private int IdiomaSelect;
	
	public pause () {
		_once1 = true;
	}
	
	public virtual void Start () {
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		Player=GameObject.FindWithTag("Player");
		general=GameObject.Find("Generalscripts");
		script=(Countbar)Player.GetComponent(typeof(Countbar));
		script2=(Playerscript)Player.GetComponent(typeof(Playerscript));
		script3=(DialogueManager)Terrainn.GetComponent(typeof(DialogueManager));
		script4=(DialogueManagerENG)Terrainn.GetComponent(typeof(DialogueManagerENG));
		script5=(MedalManager)Player.GetComponent(typeof(MedalManager));
		script6=(scoreBoard)general.GetComponent(typeof(scoreBoard));
	}
	
	public virtual void Update () {
		if(ps){
			// Reapplied every paused frame, so any other change to time scale or volume in the
			// meantime is overridden.
			Time.timeScale=0;
			AudioListener.volume = 0;
			_once1=true;
			
		}
		else{
			
			if(_once1){
				// Example: when ps turns false, this frame sets time scale 1 and volume 0.5 and
				// clears _once1, so later frames skip this block.
				Time.timeScale=1;
				AudioListener.volume = 0.5f;
				_once1=false;
			}
		}
		if(Input.GetButtonDown("Escape")){
			ps=!ps;
			script.enabled=!ps;
			script2.enabled=!ps;
			// Only the dialogue script for the chosen language is toggled; the other keeps its
			// state.
			if(IdiomaSelect==1)
				script3.enabled=!ps;
			else
				script4.enabled=!ps;
			script5.enabled=!ps;
			script6.enabled=!ps;
			// These are flipped rather than set, so each pause-and-resume pair returns the cursor
			// and audio pause to their earlier values.
			Screen.showCursor=!Screen.showCursor;
			Screen.lockCursor=!Screen.lockCursor;
			mi.SetActiveRecursively(ps);
			AudioListener.pause = !AudioListener.pause; 	
		}
	}
	
	
	
	public virtual void OnGUI () {
		GUI.skin=botton;
		if(ps){
			if(IdiomaSelect==1){
				GUI.Label(new Rect(Screen.width*0.5f,Screen.height*0.25f,Screen.width*0.25f,Screen.height*0.1f),"Pausa");
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Salir"))
					Application.Quit();
				if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Menu")){
					ps=!ps;
					// Static game state is reset before loading, because static fields keep their
					// values across LoadLevel.
					TerrainMove.nomove3=true;
					Pulselectro.electrostop=false;
					Pulselectro.electrostopTwo=false;
					Playerscript.Lives=3;
					Playerscript.GameOvers=0;
					Playerscript.activarshoot2=false;
					Playerscript.activarshoot3=false;
					// Loads the scene three build indices below the current one, for example index
					// 5 to index 2.
					Application.LoadLevel(Application.loadedLevel - 3);
				
				}
				if(GUI.Button(new Rect(Screen.width*0.45f,Screen.height*0.6f,Screen.width*0.15f,Screen.height*0.1f),"Continuar")){
					// Repeats the Escape branch of Update, so both resume routes leave the same
					// state.
					ps=!ps;
					script.enabled=!ps;
					script2.enabled=!ps;
					if(IdiomaSelect==1)
						script3.enabled=!ps;
					else
						script4.enabled=!ps;
					script5.enabled=!ps;
					script6.enabled=!ps;
					Screen.showCursor=!Screen.showCursor;
					Screen.lockCursor=!Screen.lockCursor;
					mi.SetActiveRecursively(ps);
					AudioListener.pause = !AudioListener.pause; 	
				
				}
			}
			else{
			
				GUI.Label(new Rect(Screen.width*0.5f,Screen.height*0.25f,Screen.width*0.25f,Screen.height*0.1f),"Pause");
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Exit"))
					Application.Quit();
				if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Menu")){
					ps=!ps;
					TerrainMove.nomove3=true;
					Pulselectro.electrostop=false;
					Pulselectro.electrostopTwo=false;
					Playerscript.Lives=3;
					Playerscript.GameOvers=0;
					Playerscript.activarshoot2=false;
					Playerscript.activarshoot3=false;
					Application.LoadLevel(Application.loadedLevel - 3);
				
				}
				if(GUI.Button(new Rect(Screen.width*0.45f,Screen.height*0.6f,Screen.width*0.15f,Screen.height*0.1f),"Continue")){
					// Same resume steps as the Escape branch; keep the two matched when changing
					// either.
					ps=!ps;
					script.enabled=!ps;
					script2.enabled=!ps;
					if(IdiomaSelect==1)
						script3.enabled=!ps;
					else
						script4.enabled=!ps;
					script5.enabled=!ps;
					script6.enabled=!ps;
					Screen.showCursor=!Screen.showCursor;
					Screen.lockCursor=!Screen.lockCursor;
					mi.SetActiveRecursively(ps);
					AudioListener.pause = !AudioListener.pause; 	
				
				}
				
			
			}
		}
	}
}
