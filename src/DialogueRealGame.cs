/*
 * Serializable data pairing a speaker name with the lines to show.
 */
using UnityEngine;

[System.Serializable]
public class DialogueRealGame
{
    public string name;

    [TextArea(3, 50)]
    public string[] setences;
}
