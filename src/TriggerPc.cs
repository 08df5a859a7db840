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
        // GetKey fires every frame T is held, restarting the text from the first line.
        if(Input.GetKey(KeyCode.T) && pcCustomImagem.enabled){
            FindObjectOfType<TextManagerPc>().StartDialogue(pc);
        }
    }
}
