/*
 * Shows the chosen ship on the selection screen unless the saved language is 0. Each LateUpdate
 * reads Menu_GUIES.mySpaceSelect, activates the matching ship object and sets its picture on the
 * GUITexture. OnGUI draws the pilot portrait and comment for whichever picture is set.
 */
using UnityEngine;
using System;

[Serializable]
public class SpaceShipGuiSelect2 : MonoBehaviour 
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
	
	public virtual void Start()
	{
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
		
		// GetInt returns 0 when no language was saved, so by default this component switches
		// itself off and SpaceShipGuiSelect is used.
		if(IdiomaSelect == 0)
		{
			enabled = false;
		}
	}
	
	
	public virtual void LateUpdate () 
	{
		if(Menu_GUIES.mySpaceSelect == 0)
		{
			SpaceShipOBjet0.SetActiveRecursively(true);
			SpaceShipOBjet1.SetActiveRecursively(false);
			guiTexture.texture = SpaceShip0;
		}
	
		if(Menu_GUIES.mySpaceSelect == 1)
		{
			SpaceShipOBjet1.SetActiveRecursively(true);
			SpaceShipOBjet0.SetActiveRecursively(false);
			guiTexture.texture = SpaceShip1;
		}
	}
	
	
	public virtual void OnGUI () 
	{
		GUI.skin = botton;
		
		// The picture set in LateUpdate acts as the selection state. The draw sizes follow the
		// screen: on 1920x1080 the comment goes at 1152,842.4 with size 710.4x216.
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
