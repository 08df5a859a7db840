/*
 * Serializable speaker name and sentence lines, edited in multi-line Inspector boxes.
 */
using UnityEngine;

[System.Serializable]
public class Dialogue
{
    public string name;

    [TextArea(3, 50)]
    public string[] setences;
}
