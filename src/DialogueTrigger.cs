using UnityEngine;

/// <summary>
/// Opens the dialogue and the talk camera when T is pressed.
/// </summary>
public class DialogueTrigger : MonoBehaviour
{
    public Dialogue dialogue;

    private void Update()
    {
        // GetKeyDown is true once a press, so holding T does not restart the dialogue.
        if(Input.GetKeyDown(KeyCode.T))
        {
            FindObjectOfType<SwitchCamera>().Talk();
            TriggerDialogue();
        }
    }

    /// <summary>
    /// Hands this dialogue to the first DialogueManager found in the scene.
    /// </summary>
    public void TriggerDialogue()
    {
        FindObjectOfType<DialogueManager>().StartDialogue(dialogue);
    }
}
