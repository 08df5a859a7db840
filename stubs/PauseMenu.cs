// Small replacement of the pause menu from Unity's Standard Assets, which no registry serves.
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// Closes the pause menu: the game runs again at normal speed.
    /// </summary>
    public void MenuOff()
    {
        Time.timeScale = 1f;
    }
}
