using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a prompt while the player is inside the trigger and opens the bed text on T.
/// </summary>
public class TriggerCama : MonoBehaviour
{
    [SerializeField] private Image camaCustomImagem;
    public ObjetoRealGame cama;

    private void OnTriggerEnter(Collider other){
        if(other.CompareTag("Player")){
            camaCustomImagem.enabled = true;
        }
    }

    private void OnTriggerExit(Collider other){
        if(other.CompareTag("Player")){
            camaCustomImagem.enabled = false;
        }
    }

    private void Update(){
        // GetKeyDown is true once a press, so holding T does not restart the text.
        if(Input.GetKeyDown(KeyCode.T) && camaCustomImagem.enabled){
            FindObjectOfType<TextManagerCama>().StartDialogue(cama);
        }
    }
}
