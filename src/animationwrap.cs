/*
 * Makes the attached Animation loop, reapplying the wrap mode every frame.
 */
using UnityEngine;
[System.Serializable]
public class animationwrap : MonoBehaviour {
	
	public virtual void Update () {
		animation.wrapMode = WrapMode.Loop;
	}
}
