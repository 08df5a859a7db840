/*
 * Shows customImagem while a Player-tagged collider is inside this trigger. While it is visible,
 * holding T in build index 0 or 1 plays the transition animation and then loads the next build
 * index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour
{
    public float transitionTime = 1f;
    [SerializeField] private Image customImagem;
    public Animator transition;
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.T))
        {
            // The prompt image doubles as the "player is in range" flag set by the trigger
            // callbacks.
            if(customImagem.enabled == true)
            {
                // Only scenes 0 and 1 advance. For example, index 1 leads to scene 2, and in any
                // other scene T does nothing.
                if(SceneManager.GetActiveScene().buildIndex == 0)
                {
                    LoadNextLevel();
                }
                if(SceneManager.GetActiveScene().buildIndex == 1)
                {
                    LoadNextLevel();
                }
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            customImagem.enabled = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            customImagem.enabled = false;
        }
    }

    /// <summary>
    /// The target index is computed from the active scene when the call is made.
    /// </summary>
    public void LoadNextLevel()
    {
        StartCoroutine(LoadLevel(SceneManager.GetActiveScene().buildIndex + 1));
    }
    public void LoadPreviewLevel()
    {
        StartCoroutine(LoadLevel(SceneManager.GetActiveScene().buildIndex - 1));
    }

    /// <summary>
    /// Fires the Animator's "Start" trigger and waits transitionTime seconds of scaled time before
    /// loading. With Time.timeScale at 0, the load never happens.
    /// </summary>
    IEnumerator LoadLevel(int levelIndex)
    {
        transition.SetTrigger("Start");

        yield return new WaitForSeconds(transitionTime);

        SceneManager.LoadScene(levelIndex);
    }

}
