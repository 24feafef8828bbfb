/*
 * Makes the attached Animation play once, reapplying the wrap mode every frame.
 */
using UnityEngine;
[System.Serializable]
public class animationwrap2 : MonoBehaviour {
	
	public virtual void Update () {
		animation.wrapMode = WrapMode.Once;
	}
}
