using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a prompt while the player is inside the trigger and opens the computer text on T.
/// </summary>
public class TriggerPc : MonoBehaviour
{
    [SerializeField] private Image pcCustomImagem;
    public ObjetoRealGame pc;

    private void OnTriggerEnter(Collider other){
        if(other.CompareTag("Player")){
            pcCustomImagem.enabled = true;
        }
    }

    private void OnTriggerExit(Collider other){
        if(other.CompareTag("Player")){
            pcCustomImagem.enabled = false;
        }
    }

    private void Update(){
        // GetKeyDown is true once a press, so holding T does not restart the text.
        if(Input.GetKeyDown(KeyCode.T) && pcCustomImagem.enabled){
            FindObjectOfType<TextManagerPc>().StartDialogue(pc);
        }
    }
}
