/*
 * Shows the final Variaveis.score at Start and picks a grade band for it. Each band opens the
 * panels, sets a face through AlissonEmo, plays a named sound and writes a closing message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreShow : MonoBehaviour
{
    public Text scoreTotalText;
    private int scoreTotal;
    public Animator notas;
    public Animator texto;
    public Text dialogueText;

    void Start()
    {
        // Read once at Start, so later score changes do not reach this screen.
        scoreTotal = Variaveis.score;
        scoreTotalText.text = scoreTotal.ToString();
        ClassificationResult();
    }

    public void ClassificationResult(){
        // Only exactly 650 earns the top band; a score above 650 matches no band and nothing is
        // shown.
        if(scoreTotal == 650){
            texto.SetBool("IsOpen", true);
            notas.SetBool("IsOpen_A", true);
            FindObjectOfType<AlissonEmo>().AlissonSmile();
            FindObjectOfType<RealAudioManager>().Play("Nota A");
            dialogueText.text = "Congratulations!!! you were absolutely perfect, I hope you only keep growing on your journey towards fluent english";
         }
         // The bands do not overlap, so at most one branch runs; this one covers 351 to 649.
         if(scoreTotal < 650 & scoreTotal > 350){
             texto.SetBool("IsOpen", true);
            notas.SetBool("IsOpen_B", true);
            FindObjectOfType<AlissonEmo>().AlissonSmile();
            FindObjectOfType<RealAudioManager>().Play("Nota B");
            dialogueText.text = "You did well, but you can still improve more, keep studying to be able to improve more";
         }
         // Covers 151 to 350.
         if(scoreTotal <= 350 & scoreTotal > 150){
             texto.SetBool("IsOpen", true);
            notas.SetBool("IsOpen_C", true);
            FindObjectOfType<AlissonEmo>().AlissonNorm();
            FindObjectOfType<RealAudioManager>().Play("Nota C");
            dialogueText.text = "Don't worry, you can still improve, just don't stop working";
         }
         // Covers 51 to 150; this band also starts the D_Note_Open state directly.
         if(scoreTotal <= 150 & scoreTotal > 50){
             texto.SetBool("IsOpen", true);
            notas.SetBool("IsOpen_D", true);
            FindObjectOfType<AlissonEmo>().AlissonPain();
            notas.Play("D_Note_Open");
            FindObjectOfType<RealAudioManager>().Play("Nota D");
            dialogueText.text = "I think I'll have to increase the hours of study with you... but don't worry, I'll make you better";
         }
         // Covers 50 or less, negative scores included.
         if(scoreTotal <= 50){
             texto.SetBool("IsOpen", true);
            notas.SetBool("IsOpen_F", true);
            FindObjectOfType<AlissonEmo>().AlissonGrr();
            FindObjectOfType<RealAudioManager>().Play("Nota F");
            dialogueText.text = "Nossa... foi tão ruim que vou até falar em portugês, temos que estudar seriamente a partir de agora";
            Debug.Log("entrou no score de 50");
         }
    }
}
