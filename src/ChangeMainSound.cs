/*
 * On start, swaps Sound into the AudioManager source and plays it, replacing its previous clip.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class ChangeMainSound : MonoBehaviour
{
    public AudioSource AudioManager;
    public GameObject ContenedorAudio;
    public AudioClip Sound;
	public virtual void Start()
	{
        AudioManager.clip = Sound;
        AudioManager.Play();
	}
	public virtual void Main()
	{
    }
}
