/*
 * Raises the Light's intensity by 0.1 per second until it passes 0.4.
 */
using UnityEngine;
[System.Serializable]
public class lightIntencity : MonoBehaviour {
	
	public virtual void Update () {
		if(light.intensity>0.4f)
			return;
		light.intensity=light.intensity+0.1f*Time.deltaTime;
	}
}
