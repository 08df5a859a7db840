/*
 * When this object is clicked, reloads by name the first scene in the loaded-scene list.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class LevelReset : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData data)
    {
        // GetSceneAt(0) picks by loaded order, not build index, and LoadScene replaces all loaded
        // scenes.
        SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
    }
}
