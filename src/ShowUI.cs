/*
 * Shows an image while the Player-tagged collider is inside this trigger; leaving hides it, closes
 * the dialogue box and restores the third-person camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowUI : MonoBehaviour
{
    [SerializeField]
    private Image customImage = null;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            customImage.enabled = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            customImage.enabled = false;
            FindObjectOfType<DialogueManager>().EndDialogue();
            FindObjectOfType<SwitchCamera>().Player();
        }
    }
}
