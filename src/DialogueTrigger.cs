using UnityEngine;

/// <summary>
/// Opens the dialogue and the talk camera while T is held.
/// </summary>
public class DialogueTrigger : MonoBehaviour
{
    public Dialogue dialogue;

    private void Update()
    {
        // GetKey is true every held frame, so this restarts the dialogue from the first line on
        // every frame.
        if(Input.GetKey(KeyCode.T))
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
