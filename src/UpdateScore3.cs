/*
 * Draws a scoreboard frame with immediate-mode GUI: a header and the rank numbers 1 to 10, shown
 * only while the static MainMenu2.Scoreboardbool is true. The language is read from PlayerPrefs
 * once in Start, so a later change applies only when the component starts again. Only the header
 * and rank numbers are drawn; no names or scores are filled in here.
 */
using UnityEngine;

[System.Serializable]
public class UpdateScore3 : MonoBehaviour {
	public GUISkin botton;
	/// <summary>
	/// Read from the IdiomaSelect preference. 0, which is also what GetInt returns when the key is
	/// absent, selects the English header. Any other value selects the Spanish one.
	/// </summary>
	private int IdiomaSelect;	
	
	public virtual void Start () {
		IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
	}
	
	public virtual void OnGUI () {
		// The skin is set on every OnGUI pass, before any label is drawn, so all labels use its
		// styles.
		GUI.skin=botton;
		if (MainMenu2.Scoreboardbool)
		{
			if (IdiomaSelect==0)
			{
				
				// Rects are fractions of the screen, so the layout scales with resolution. Rows
				// step by 0.05 of the height from 0.3 to 0.75; on a 1080-pixel-high screen, row 1
				// sits at y 324 and row 10 at y 810.
				GUI.Label(new Rect(Screen.width*0.452f,Screen.height*0.25f,Screen.width*0.35f,Screen.height*0.1f),"NAME:"+" | "+"SCORE:");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.3f,Screen.width*0.15f,Screen.height*0.1f)," 1. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.35f,Screen.width*0.15f,Screen.height*0.1f)," 2. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f)," 3. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.45f,Screen.width*0.15f,Screen.height*0.1f)," 4. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.5f,Screen.width*0.15f,Screen.height*0.1f)," 5. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.55f,Screen.width*0.15f,Screen.height*0.1f)," 6. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.6f,Screen.width*0.15f,Screen.height*0.1f)," 7. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.65f,Screen.width*0.15f,Screen.height*0.1f)," 8. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.1f)," 9. ");
				// Row 10 starts at 0.415 of the width, slightly left of the other rows at 0.42.
				GUI.Label(new Rect(Screen.width*0.415f,Screen.height*0.75f,Screen.width*0.15f,Screen.height*0.1f)," 10. ");
				
			}
			else
			{
				GUI.Label(new Rect(Screen.width*0.452f,Screen.height*0.25f,Screen.width*0.35f,Screen.height*0.1f),"NOMBRE:"+" | "+"PUNTAJE");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.3f,Screen.width*0.15f,Screen.height*0.1f)," 1. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.35f,Screen.width*0.15f,Screen.height*0.1f)," 2. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f)," 3. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.45f,Screen.width*0.15f,Screen.height*0.1f)," 4. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.5f,Screen.width*0.15f,Screen.height*0.1f)," 5. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.55f,Screen.width*0.15f,Screen.height*0.1f)," 6. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.6f,Screen.width*0.15f,Screen.height*0.1f)," 7. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.65f,Screen.width*0.15f,Screen.height*0.1f)," 8. ");
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.1f)," 9. ");
				GUI.Label(new Rect(Screen.width*0.415f,Screen.height*0.75f,Screen.width*0.15f,Screen.height*0.1f)," 10. ");
			}
		}
		
	}
}
