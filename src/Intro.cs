/*
 * On the player's first entry while Variaveis.check is 0, starts the RealDialogueTrigger dialogue;
 * the increment makes later entries do nothing.
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (Variaveis.check == 0)
        {
            if (other.CompareTag("Player"))
            {
                FindObjectOfType<RealDialogueTrigger>().TriggerDialogue();
                Variaveis.check++;
            }
           
        }
    }
}
