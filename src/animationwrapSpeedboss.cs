/*
 * Once the linked boss's MyLive drops to 1000 or below, sets the named state's speed every frame;
 * nothing restores the old speed.
 */
using UnityEngine;
[System.Serializable]
public class animationwrapSpeedboss : MonoBehaviour {
	public string animationname="Take 001";
	public float animationspeed=0.5f;
	public EnemyBoss2Body Scriptboss;
	
	public virtual void LateUpdate () {
		if(Scriptboss.MyLive<= 1000){
				animation[animationname].speed=animationspeed;
		}
	}
}
