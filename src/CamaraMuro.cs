using System;
using UnityEngine;
using Boo.Lang;

/*
 * Controla la velocidad de juego cuando el jugador muere. 
 * */
[Serializable]
public class CamaraMuro : MonoBehaviour
{  
    public virtual void StarLowSpeed()
    {
        Time.timeScale = 0.1f;
    }
    public virtual void StarLowSpeed2()
    {

        Time.timeScale = 0.03f;
    }
    public virtual void EndFastSpeed()
    {
        Time.timeScale = 1;
        DestroyObject(gameObject);
    }
	public virtual void Main()
	{
    }
}
