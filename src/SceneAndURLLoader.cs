/*
 * Loads a scene by name after switching the pause menu off, or opens a URL through the platform.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneAndURLLoader : MonoBehaviour
{
    PauseMenu m_PauseMenu;

    private void Awake()
    {
        // Searches this object and its children. SceneLoad needs a PauseMenu there, because it
        // calls MenuOff before loading.
        m_PauseMenu = GetComponentInChildren<PauseMenu>();
    }

    public void SceneLoad(string sceneName)
    {
        m_PauseMenu.MenuOff();
        SceneManager.LoadScene(sceneName);
    }

    public void LoadURL(string url)
    {
        Application.OpenURL(url);
    }
}
