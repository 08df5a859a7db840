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
        // GetKey fires every frame T is held, restarting the text from the first line.
        if(Input.GetKey(KeyCode.T) && jogosCustomImagem.enabled){
            FindObjectOfType<TextManagerJogos>().StartDialogue(jogos);
        }
    }
}
