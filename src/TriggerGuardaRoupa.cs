/*
 * Shows a prompt image while a Player-tagged collider is inside the trigger. Pressing T while the
 * prompt shows starts the wardrobe text in TextManagerGuardaRoupa.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerGuardaRoupa : MonoBehaviour
{
    [SerializeField] private Image guardaRoupaCustomImagem;
    public ObjetoRealGame guardaRoupa;

    /// <summary>
    /// The image's enabled state doubles as the in-range flag Update reads.
    /// </summary>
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
        // GetKeyDown is true once a press, so holding T does not restart the text.
        if(Input.GetKeyDown(KeyCode.T) && guardaRoupaCustomImagem.enabled){
            FindObjectOfType<TextManagerGuardaRoupa>().StartDialogue(guardaRoupa);
        }
    }
}
