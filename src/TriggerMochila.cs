/*
 * Offers the backpack only once. The shared Variaveis.mCheck counts T presses; a nonzero count
 * keeps the prompt from showing and destroys the backpack object. Take adds the pickup score when
 * TextManagerMochila reaches its last line.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerMochila : MonoBehaviour
{
    [SerializeField] private Image mochilaCustomImagem;
    public ObjetoRealGame mochila;
    public GameObject objMochila;

    private void OnTriggerEnter(Collider other){
        // After a pickup, mCheck is nonzero and entering no longer shows the prompt.
        if(Variaveis.mCheck == 0 && other.CompareTag("Player")){
            mochilaCustomImagem.enabled = true;
        }
    }

    private void OnTriggerExit(Collider other){
        if(other.CompareTag("Player")){
            mochilaCustomImagem.enabled = false;
        }
    }
    private void Update(){
        if(Variaveis.mCheck >=1){
            // Checked before the key, so the object goes on the frame after the press.
            DestroyImmediate(objMochila);
        }
        if(Input.GetKeyDown(KeyCode.T) && mochilaCustomImagem.enabled){
            FindObjectOfType<TextManagerMochila>().StartDialogue(mochila);
            // Counts once a press of T; any positive value means taken.
            Variaveis.mCheck++;
        }
    }

    public void Take(){
        FindObjectOfType<ScoreManager>().TakeObj();
    }
}
