using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a prompt while the player is inside the trigger and opens the wardrobe text on T.
/// </summary>
public class TriggerGuardaRoupa : MonoBehaviour
{
    [SerializeField] private Image guardaRoupaCustomImagem;
    public ObjetoRealGame guardaRoupa;

    private void OnTriggerEnter(Collider other){
        if(other.CompareTag("Player")){
            guardaRoupaCustomImagem.enabled = true;
        }
    }

    private void OnTriggerExit(Collider other){
        if(other.CompareTag("Player")){
            guardaRoupaCustomImagem.enabled = false;
        }
    }

    private void Update(){
        // GetKey fires every frame T is held, so holding it restarts the text from the first line
        // repeatedly.
        if(Input.GetKey(KeyCode.T) && guardaRoupaCustomImagem.enabled){
            FindObjectOfType<TextManagerGuardaRoupa>().StartDialogue(guardaRoupa);
        }
    }
}
