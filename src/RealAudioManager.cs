/*
 * Builds one AudioSource per configured sound at Awake, then plays sounds looked up by name.
 */
using UnityEngine;
using UnityEngine.Audio;
using System;

public class RealAudioManager : MonoBehaviour
{
    public RealSound[] sounds;

    void Awake(){
        foreach (RealSound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
        }
    }

    public void Play(string name){
        // Array.Find returns the first match or null, so an unknown name fails on the next line.
        RealSound s = Array.Find(sounds, sound => sound.name == name);
        s.source.Play();
    }
}
