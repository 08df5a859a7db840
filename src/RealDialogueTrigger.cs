/*
 * Hands its serialized dialogue to the scene's RealDialogueManager when TriggerDialogue is called.
 */
using UnityEngine;

public class RealDialogueTrigger : MonoBehaviour
{
    public DialogueRealGame realDialogueGame;
    

    public void TriggerDialogue(){
        FindObjectOfType<RealDialogueManager>().StartDialogue(realDialogueGame);
    }


}
