using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a prompt while the player is inside the trigger and opens the guitar text on T.
/// </summary>
public class TriggerGuitarra : MonoBehaviour
{
   [SerializeField] private Image guitarCustomImagem;
    public ObjetoRealGame guitarra;

    private void OnTriggerEnter(Collider other){
        if(other.CompareTag("Player")){
            guitarCustomImagem.enabled = true;
        }
    }

    private void OnTriggerExit(Collider other){
        if(other.CompareTag("Player")){
            guitarCustomImagem.enabled = false;
        }
    }

    private void Update(){
        // GetKeyDown is true once a press, so holding T does not restart the text.
        if(Input.GetKeyDown(KeyCode.T) && guitarCustomImagem.enabled){
            FindObjectOfType<TextManagerGuitarra>().StartDialogue(guitarra);
        }
    }
}
