/*
 * Covers the screen with blackTexture at the shared alphaFadeValue. The value drops by deltaTime/5
 * per OnGUI call, and the object deactivates once it falls below zero.
 */
using UnityEngine;

[System.Serializable]
public class FadeOut : MonoBehaviour {

	public static float alphaFadeValue;
	public Texture2D blackTexture;
	
	public FadeOut (){}

	public virtual void OnGUI (){
	if(alphaFadeValue>=0)
	alphaFadeValue -= Mathf.Clamp01(Time.deltaTime / 5);
	else
	gameObject.active=false;
	
	GUI.color = new Color (0,0,0,alphaFadeValue);
	GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), blackTexture);
	}
}
