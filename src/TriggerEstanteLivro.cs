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
        // GetKeyDown is true once a press, so holding T does not restart the text.
        if(Input.GetKeyDown(KeyCode.T) && estanteCustomImagem.enabled){
            FindObjectOfType<TextManagerEstanteLivro>().StartDialogue(estante);
        }
    }
}
