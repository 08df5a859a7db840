/*
 * Cycles through a set of objects, keeping only the next one active and showing its name in a UI
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraSwitch : MonoBehaviour
{
    public GameObject[] objects;

    public Text text;

    /// <summary>
    /// Starts at 0. OnEnable only shows the name and does not change which objects are active, so
    /// the scene must start with just objects[0] on.
    /// </summary>
    int m_CurrentActiveObject;

    void OnEnable()
    {
        text.text = objects[m_CurrentActiveObject].name;
    }

    public void NextCamera()
    {
        // Wraps to the start: with three objects, index 2 goes to 0.
        int m_NextActiveObject = m_CurrentActiveObject + 1 >= objects.Length ? 0 : m_CurrentActiveObject + 1;

        for(int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == m_NextActiveObject);
        }

        m_CurrentActiveObject = m_NextActiveObject;
        text.text = objects[m_CurrentActiveObject].name;
    }

}
