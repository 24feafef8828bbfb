/*
 * A trigger that sends live with 500 to each Enemyone it touches and adds 1 to the static kill
 * count per touch. It also destroys anything tagged proyectilen. The score goes through the static
 * field, so the looked-up scoreBoard reference is not used for it.
 */
using System;
using UnityEngine;

[Serializable]
public class Rayheld : MonoBehaviour
{
    private Transform myTransfrom;
    public scoreBoard theScoreBoard;
    
    public virtual void Awake()
    {
        theScoreBoard = (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
        myTransfrom = transform;
    }
    
    public virtual void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "Enemyone")
        {
            otherObject.collider.SendMessage("live", 500, SendMessageOptions.DontRequireReceiver);
            AddScore();
        }
        
        // A collider has a single tag, so at most one of these two branches runs per contact.
        if (otherObject.tag == "proyectilen")
        {
            UnityEngine.Object.Destroy(otherObject.gameObject);
        }
    }
    
    public virtual void AddScore()
    {
        scoreBoard.kills = scoreBoard.kills + 1;
    }
}
