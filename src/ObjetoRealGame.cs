/*
 * Serializable list of text lines that the object text managers display.
 */
using UnityEngine;

[System.Serializable]
public class ObjetoRealGame
{
    [TextArea(3, 50)]
    public string[] setences;
}
