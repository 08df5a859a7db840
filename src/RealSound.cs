/*
 * Inspector entry for one sound; RealAudioManager fills source at Awake and plays it by name.
 */
using UnityEngine;
using UnityEngine.Audio;

[System.Serializable]
public class RealSound
{
    public string name;
    public AudioClip clip;

    [Range(0f, 1f)]
    public float volume;
    [Range(0.1f, 3f)]
    public float pitch;

    [HideInInspector]
    public AudioSource source;


}
