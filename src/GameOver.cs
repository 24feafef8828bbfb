/*
 * Shows the game-over screen and freezes play while ps is true. inicio toggles into this state,
 * disabling the player, dialogue, medal and score scripts and pausing audio. The Continue button
 * calls ContinueGame, which flips every toggle back, respawns the player with four lives and
 * clears kills. Menu and Restart reset the static game state and load a scene. Start must run
 * before inicio, since inicio uses the components Start looks up.
 */
using UnityEngine;

[System.Serializable]
public class GameOver : MonoBehaviour {

	public bool ps;
	public GUISkin botton;
	public bool _once1 = true;
	
	 private GameObject Player;
	 private GameObject general;
	 private Countbar script;
	 private Playerscript script2;
	 private DialogueManager script3;
	 private DialogueManagerENG script4;
	 private MedalManager script5;
	 private scoreBoard script6;
	 public GameObject Terrainn;
	 public GameObject desOscurecer;
	 public GameObject MainCamera;
	 public pause ScriptPause;
    
    private int IdiomaSelect;
    public Texture2D blackTexture;

	public virtual void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so only a stored 1 selects the Spanish
		// texts and DialogueManager. Any other value uses English and DialogueManagerENG.
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		   Player = GameObject.FindWithTag("Player");
		   general = GameObject.Find("Generalscripts");
		   ScriptPause = (pause)MainCamera.GetComponent("pause");
		   script = (Countbar)Player.GetComponent(typeof(Countbar));
	       script2 = (Playerscript)Player.GetComponent(typeof(Playerscript));
	       script3 = (DialogueManager)Terrainn.GetComponent(typeof(DialogueManager));
	       script4 = (DialogueManagerENG)Terrainn.GetComponent(typeof(DialogueManagerENG));
	       script5 = (MedalManager)Player.GetComponent(typeof(MedalManager));
	       script6 = (scoreBoard)general.GetComponent(typeof(scoreBoard));	
	   
	   }
	   
	
	
	public virtual void inicio (){
		   
	       // Every line here toggles rather than sets, so inicio and ContinueGame must alternate;
	       // a second inicio call without ContinueGame undoes the freeze.
	       ScriptPause.enabled = !ScriptPause.enabled;
		   Screen.showCursor = !Screen.showCursor;
	       Screen.lockCursor = !Screen.lockCursor;
		   ps = !ps;
	       script.enabled = !ps;
	       script2.enabled = !ps;
	       
	       if(IdiomaSelect==1)
	        script3.enabled = !ps;
	        else
	        script4.enabled = !ps;
	        
	       script5.enabled = !ps;
	       script6.enabled = !ps;
	       AudioListener.pause = !AudioListener.pause;
		   
		   
		   
		   }
	
	public virtual void  Update (){		
		
		if(ps){
		Time.timeScale=0;
		AudioListener.volume=0;
		_once1 = true;
		}
		else if(_once1){
		Time.timeScale = 1.0f;
		AudioListener.volume=0.5f;
		_once1 = false;
		desOscurecer.active=true;
		FadeOut.alphaFadeValue=1;

		gameObject.SetActiveRecursively(false);
		}
	}
	
	public virtual void  OnGUI (){
	GUI.skin = botton;
	if(ps){
	
	if(IdiomaSelect==1)
	{
	GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), blackTexture);
	
	if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Salir"))
		{
        Application.Quit();
		}
		
	if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Menu"))
		{
		ps = !ps;
		TerrainMove.nomove3 = true;		
		Pulselectro.electrostop = false;
		Pulselectro.electrostopTwo = false;		
		Playerscript.Lives=3;
		Playerscript.GameOvers=0;
		Playerscript.activarshoot2 = false;
		Playerscript.activarshoot3 = false;
		Time.timeScale = 1.0f;
		AudioListener.volume=0.5f;
		AudioListener.pause = false;
		// Loads the scene three build indices before the current one; from index 5 that is index
		// 2.
		Application.LoadLevel(Application.loadedLevel-3);
		}	
	
	 	// The continue option is drawn only while GameOvers is 50 or less.
	 	if(Playerscript.GameOvers<=50 && GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.6f,Screen.width*0.45f,Screen.height*0.1f),"Continuar en el último punto de control"))
        { 
		ContinueGame();
        } 
        	
	if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.7f,Screen.width*0.45f,Screen.height*0.1f),"Reiniciar desde el comienzo"))
		{
		ps = !ps;
		TerrainMove.nomove3 = true;		
		Pulselectro.electrostop = false;
		Pulselectro.electrostopTwo = false;
		Playerscript.Lives=3;
		Playerscript.GameOvers=0;
		Playerscript.activarshoot2 = false;
		Playerscript.activarshoot3 = false;	
		// Restart flips cursor visibility and lock again here, which Menu does not do.
		Screen.showCursor = !Screen.showCursor;
		Screen.lockCursor = !Screen.lockCursor;
		Time.timeScale = 1.0f;
		AudioListener.volume=0.5f;
		AudioListener.pause = false;
		Application.LoadLevel(Application.loadedLevel);	
		}
	

	}
	else
	{
	GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), blackTexture);
	
	if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Exit"))
		{
        Application.Quit();
		}
		
	if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),"Menu"))
		{
		ps = !ps;
		TerrainMove.nomove3 = true;		
		Pulselectro.electrostop = false;
		Pulselectro.electrostopTwo = false;		
		Playerscript.Lives=3;
		Playerscript.GameOvers=0;
		Playerscript.activarshoot2 = false;
		Playerscript.activarshoot3 = false;
		Time.timeScale = 1.0f;
		AudioListener.volume=0.5f;
		AudioListener.pause = false;
		Application.LoadLevel(Application.loadedLevel-3);
		}	
	
	 	if(Playerscript.GameOvers<=50 && GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.6f,Screen.width*0.45f,Screen.height*0.1f),"Continue in last checkpoint"))
        { 
		ContinueGame();
        } 
        	
	if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.7f,Screen.width*0.45f,Screen.height*0.1f),"Restart from the beginning"))
		{
		ps = !ps;
		TerrainMove.nomove3 = true;		
		Pulselectro.electrostop = false;
		Pulselectro.electrostopTwo = false;
		Playerscript.Lives=3;
		Playerscript.GameOvers=0;
		Playerscript.activarshoot2 = false;
		Playerscript.activarshoot3 = false;	
		Screen.showCursor = !Screen.showCursor;
		Screen.lockCursor = !Screen.lockCursor;
		Time.timeScale = 1.0f;
		AudioListener.volume=0.5f;
		AudioListener.pause = false;
		Application.LoadLevel(Application.loadedLevel);	
		}	

	}

	 

	}	
	
	
	}

	 public virtual void  ContinueGame (){
	       // ps is flipped first, so every !ps assignment below re-enables the scripts that inicio
	       // disabled.
	       ps = !ps;
		   scoreBoard.titeleaScore = true;
	       ScriptPause.enabled = !ScriptPause.enabled;
	       script.enabled = !ps;
	       script2.enabled = !ps;	       
	       // Lives is set to 4 before Respawn is sent. DontRequireReceiver means no error is
	       // raised if the player has no Respawn method.
	       Playerscript.Lives=4;	      
	       script2.SendMessage("Respawn",SendMessageOptions.DontRequireReceiver);
	       scoreBoard.kills = 0;
	        
	       if(IdiomaSelect==1)
	       script3.enabled = !ps;
	       else
	       script4.enabled = !ps;
	       
	       script5.enabled = !ps;
	       script6.enabled = !ps;
	       Screen.showCursor = !Screen.showCursor;
	       Screen.lockCursor = !Screen.lockCursor;
	       AudioListener.pause = !AudioListener.pause;
	       }
}
