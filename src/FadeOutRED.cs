/*
 * Covers the screen with blackTexture at the static alphaFadeValue. The value falls by deltaTime/2
 * per OnGUI call and resets to 1 after dropping below zero, so the overlay pulses.
 */
using UnityEngine;

[System.Serializable]
public class FadeOutRED : MonoBehaviour {

	public static float alphaFadeValue=1;
	public Texture2D blackTexture;
	
	public FadeOutRED (){}

	public virtual void OnGUI (){
	if(alphaFadeValue>=0)
	alphaFadeValue -= Mathf.Clamp01(Time.deltaTime / 2);
	else
	alphaFadeValue=1;
	
	GUI.color = new Color (10,0,0,alphaFadeValue);
	GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), blackTexture);
	}
}
