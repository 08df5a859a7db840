using UnityEngine;
using UnityEngine.UI;

public class TriggerMesa : MonoBehaviour
{
    [SerializeField] private Image mesaCustomImagem;
    public Dialogue mesa;

    /// <summary>
    /// The hint image shows only while CheckMesa is 0, so the table prompt appears once until
    /// CheckMesa is reset elsewhere.
    /// </summary>
    private void OnTriggerEnter(Collider other)//se o colisor estiver entrando, ative o feedback + alisson
    {
        if (Variaveis.CheckMesa == 0 && other.CompareTag("Player"))
        {
            mesaCustomImagem.enabled = true; //imagem customizada que representa a condição que abrirá a tecla de ação
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            mesaCustomImagem.enabled = false;
        }
    }

    void Update()
    {
        // GetKeyDown fires once a press, so each press of T calls StartDialogue and increments
        // CheckMesa once while the image stays enabled.
        if (Input.GetKeyDown(KeyCode.T) && mesaCustomImagem.enabled == true)
            
        {
            FindObjectOfType<Mesa>().StartDialogue(mesa);

            Variaveis.CheckMesa += 1;
        }
    }
    public void Take()
    {
        FindObjectOfType<ScoreManager>().TakeObj();
    }

}
