using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a prompt while the player is inside the trigger and opens the bookshelf text on T.
/// </summary>
public class TriggerEstanteLivro : MonoBehaviour
{
    [SerializeField] private Image estanteCustomImagem;
    public ObjetoRealGame estante;

    private void OnTriggerEnter(Collider other){
        if(other.CompareTag("Player")){
            estanteCustomImagem.enabled = true;
        }
    }

    private void OnTriggerExit(Collider other){
        if(other.CompareTag("Player")){
            estanteCustomImagem.enabled = false;
        }
    }

    private void Update(){
        // GetKey fires every frame T is held, restarting the text from the first line each time.
        if(Input.GetKey(KeyCode.T) && estanteCustomImagem.enabled){
            FindObjectOfType<TextManagerEstanteLivro>().StartDialogue(estante);
        }
    }
}
