/*
 * Every frame, loops the attached Animation and runs its "Extractor" state at 0.2 speed.
 */
using UnityEngine;
[System.Serializable]
public class animationwrapSpeed : MonoBehaviour {
	
	public virtual void Update () {
		animation.wrapMode = WrapMode.Loop;
		animation["Extractor"].speed = 0.2f;
	}
}
