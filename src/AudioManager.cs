/*
 * Gives each configured Sound its own AudioSource at Awake, then plays one by name when the
 * dialogue code asks.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public Sound[] sounds;

    void Awake()
    {
        foreach(Sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;

            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
        }
    }

    public void Play(string name)
    {
        // Find returns the first Sound whose name matches exactly.
        Sound s = System.Array.Find(sounds, sound => sound.name == name);
        s.source.Play();
    }
}
