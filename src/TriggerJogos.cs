using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a prompt while the player is inside the trigger and opens the games text on T.
/// </summary>
public class TriggerJogos : MonoBehaviour
{
   [SerializeField] private Image jogosCustomImagem;
    public ObjetoRealGame jogos;

    private void OnTriggerEnter(Collider other){
        if(other.CompareTag("Player")){
            jogosCustomImagem.enabled = true;
        }
    }

    private void OnTriggerExit(Collider other){
        if(other.CompareTag("Player")){
            jogosCustomImagem.enabled = false;
        }
    }

    private void Update(){
        // GetKeyDown is true once a press, so holding T does not restart the text.
        if(Input.GetKeyDown(KeyCode.T) && jogosCustomImagem.enabled){
            FindObjectOfType<TextManagerJogos>().StartDialogue(jogos);
        }
    }
}
