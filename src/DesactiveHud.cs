/*
 * Tears down a play session when spawned. It removes the player and the Generalscripts object,
 * asks the scoreboard to post the score, and resets the static game flags.
 */
using System;
using UnityEngine;
using Boo.Lang;

/*
 * Desactiva la interfaz 
 * */
[Serializable]
public class DesactiveHud : MonoBehaviour
{
    private GameObject PlayerInfo;
    private GameObject general;
    private scoreBoard script6;
	public virtual void Start()
	{
        PlayerInfo = GameObject.FindWithTag("Player");
        general = GameObject.Find("Generalscripts");
        this.script6 = ((scoreBoard)(general.GetComponent(typeof(scoreBoard))));
        DestroyObject(PlayerInfo.gameObject);
        // This is sent before general is destroyed, so the scoreboard still receives it.
        script6.SendMessage("PoneScore", SendMessageOptions.DontRequireReceiver);
        // These static fields outlive scene changes, so they are reset here: three lives, no game
        // overs, and extra shots off.
        TerrainMove.nomove3 = true;
        Pulselectro.electrostop = false;
        Pulselectro.electrostopTwo = false;
        Playerscript.Lives = 3;
        Playerscript.GameOvers = 0;
        Playerscript.activarshoot2 = false;
        Playerscript.activarshoot3 = false;
        DestroyObject(general.gameObject);
	}
	public virtual void Main()
	{
    }
}
