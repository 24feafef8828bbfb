/*
 * Shows the chosen ship on the selection screen unless the saved language is 1. Each LateUpdate
 * reads Menu_GUIENG.mySpaceSelect, activates the matching ship object and puts its picture on the
 * attached GUITexture. OnGUI then compares that texture to decide which pilot portrait and comment
 * to draw.
 */
using UnityEngine;
using System;

[Serializable]
public class SpaceShipGuiSelect : MonoBehaviour 
{
	public Texture2D SpaceShip0;
	public GameObject SpaceShipOBjet0;
	
	public Texture2D SpaceShip1;
	public GameObject SpaceShipOBjet1;
	
	public int IdiomaSelect;
	
	public GUISkin botton;
	
	public Texture2D MarFasten;
	public Texture2D LexHammer;
	public Texture2D ComentarioShaina;
	public Texture2D ComentarioSantos;
	
	public virtual void Start ()
	{
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		
		// Disabling the component stops LateUpdate and OnGUI, leaving the screen to
		// SpaceShipGuiSelect2, which makes the opposite check.
		if(IdiomaSelect == 1)
		{
			enabled = false;
		}
	}
	
	
	public virtual void LateUpdate () 
	{
		// A selection other than 0 or 1 changes nothing, so the previous ship and picture stay on
		// screen.
		if(Menu_GUIENG.mySpaceSelect == 0)
		{
			SpaceShipOBjet0.SetActiveRecursively(true);
			SpaceShipOBjet1.SetActiveRecursively(false);
			guiTexture.texture = SpaceShip0;
		}
	
		if(Menu_GUIENG.mySpaceSelect == 1)
		{
			SpaceShipOBjet1.SetActiveRecursively(true);
			SpaceShipOBjet0.SetActiveRecursively(false);
			guiTexture.texture = SpaceShip1;
		}
	}
	
	
	public virtual void OnGUI () 
	{
		GUI.skin = botton;
		
		if(guiTexture.texture == SpaceShip0)
		{
			GUI.DrawTexture (new Rect(Screen.width * 0.6f, Screen.height * 0.78f, Screen.width * 0.37f, Screen.height * 0.2f), ComentarioShaina);
			GUI.DrawTexture (new Rect(Screen.width * 0.68f, Screen.height * 0.28f, Screen.width * 0.23f, Screen.height * 0.4f), MarFasten);
		}
		
		if(guiTexture.texture == SpaceShip1)
		{
			GUI.DrawTexture (new Rect(Screen.width * 0.6f, Screen.height * 0.78f, Screen.width * 0.37f, Screen.height * 0.2f), ComentarioSantos);
			GUI.DrawTexture (new Rect(Screen.width * 0.68f, Screen.height * 0.28f, Screen.width * 0.23f, Screen.height * 0.4f), LexHammer);
		}
	}
	
	
	public virtual void Main () {

	}
}
