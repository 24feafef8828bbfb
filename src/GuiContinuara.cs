/*
 * Draws a to-be-continued label on every GUI pass. It is in Spanish when the stored IdiomaSelect
 * is 1 and in English otherwise, including when the key was never saved.
 */
using UnityEngine;

[System.Serializable]
public class GuiContinuara : MonoBehaviour {

	private int IdiomaSelect;
	public GUISkin botton;

	public virtual void Start () {
	IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
	}

	public virtual void  OnGUI (){
		
		GUI.skin = botton;
	if(IdiomaSelect==1)
	GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.85f,Screen.height*0.1f),"Continuara...");
	else
	GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.85f,Screen.height*0.1f),"To be continued...");	
	}
}
