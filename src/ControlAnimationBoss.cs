/*
 * Plays the running animation while z is below 0.8 and idle once it reaches 0.8. It cross-fades
 * only when the state changes.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ControlAnimationBoss : MonoBehaviour
{
	public bool _once1;
	private Transform myTransfrom;
    public ControlAnimationBoss()
    {
        _once1 = true;
    }
	
	public virtual void Start()
	{
		myTransfrom = transform;
		this.animation["running"].wrapMode = WrapMode.PingPong;
		this.animation["running"].speed = 0.3f;
		this.animation["idle"].wrapMode = WrapMode.Loop;
	}
	public virtual void Update()
	{
		// _once1 is true while running plays, so each crossing of 0.8 triggers exactly one
		// CrossFade.
		if(!(myTransfrom.position.z < 0.8f))
		{
			if(_once1)
			{
				this.animation.CrossFade("idle");
				_once1 = false;
			}	
		}
		else	
			if(!_once1)
			{
				this.animation.CrossFade("running");
                _once1 = true;
			}
	}
	public virtual void Main()
	{
    }
}
