using UnityEngine;

/// <summary>
/// Starts the first kitchen dialogue once, when the player first enters the trigger.
/// </summary>
public class IntroCozinha : MonoBehaviour
{
    public DialogueRealGame firstDialogue;

    private void OnTriggerEnter(Collider other)//se o colisor estiver entrando, ative o feedback + alisson
    {
        // checkCozinha above 0 blocks every later entry, so the intro never repeats unless it is
        // reset elsewhere.
        if (Variaveis.checkCozinha == 0 && other.CompareTag("Player"))
        {
            FindObjectOfType<PrimeiroDialogo>().StartDialogue(firstDialogue);

            Variaveis.checkCozinha += 1;
        }
    }

}
