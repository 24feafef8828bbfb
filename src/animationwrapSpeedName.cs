/*
 * Every frame, loops the Animation and sets the named state's speed; the name must match a clip on
 * it.
 */
using UnityEngine;
[System.Serializable]
public class animationwrapSpeedName : MonoBehaviour {
	public string animationname="Take 001";
	public float animationspeed=0.2f;
	
	public virtual void Update () {
		animation.wrapMode = WrapMode.Loop;
		animation[animationname].speed = animationspeed;
	}
}
