using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Alisson's main dialogue: the left mouse button advances sentences, and the number of sentences
/// left decides which audio, emotion and answer panel fires.
/// </summary>
public class AlissonDialogue : MonoBehaviour
{
    public GameObject som;

    public Text nameText;
    public Text dialogueText;

    public Animator animator;

    public TextAsset textFile;

    private Queue<string> sentences;

    void Start()
    {
        sentences = new Queue<string>();
    }

    public void Update()
    {
        // Guarded so a click outside a dialogue or after the last sentence never dequeues from an
        // empty queue.
        if (Input.GetKeyDown(KeyCode.Mouse0) && sentences != null && sentences.Count > 0)
        {
            DisplayNextSetenceAlissonDialogue();
        }
    }

    public void StartDialogue(DialogueRealGame dialogue)
    {
        if (textFile != null)
        {
            dialogue.setences = (textFile.text.Split('\n'));
        }

        animator.SetBool("IsOpen", true); //anima a caixa de dialogos

        nameText.text = dialogue.name; //passando o nome do ctrl+c dialog para o texto

        sentences.Clear();

        foreach (string setence in dialogue.setences)
        {
            sentences.Enqueue(setence); //Pense em uma fila na onde o primeiro a entrar será o primeiro a sair
        }

        DisplayNextSetenceAlissonDialogue();   //mostra a primeira sentence; as próximas só aparecem quando o botão do mouse é pressionado
    }
    public void DisplayNextSetenceAlissonDialogue()
    {
        string pesquisa = sentences.Dequeue();//retira da fila a primeira sentence que foi enqueued (Dequeue)

        StopAllCoroutines();//para todas as corotinas

        StartCoroutine(TypeSentence(pesquisa));//inicia outra corotina que escreve a sentence letra por letra

        // Count is read after Dequeue, so 12 here means the thirteenth sentence from the end was
        // shown; the cues below assume the text file keeps its current line count.
        if (sentences.Count == 0) //terminou
        {
            FindObjectOfType<SwitchCam>().Player(); //chama a troca de camera do script do swith cam chamado

            EndDialogue(); //chama a função de dialogo terminado
        }
        if (sentences.Count == 12)
        {
            FindObjectOfType<AlissonEmo>().AlissonNorm();
            som.GetComponent<RealAudioManager>().Play("fala1");
        }
        if (sentences.Count == 11)
        {
            som.GetComponent<RealAudioManager>().Play("fala2");
            // Each answerShow call loads the next answer set; the calls at 11, 9, 8 and 4
            // remaining map to answer sets 1 to 4 in that order.
            FindObjectOfType<OptionsAndReconhecedor>().answerShow();

        }
        if (sentences.Count == 10)
        {
            FindObjectOfType<AlissonEmo>().AlissonNorm();
            som.GetComponent<RealAudioManager>().Play("fala3");
        }
        if (sentences.Count == 9)
        {
            FindObjectOfType<AlissonEmo>().AlissonNorm();
            som.GetComponent<RealAudioManager>().Play("fala4");
            FindObjectOfType<OptionsAndReconhecedor>().answerShow();
        }
        if (sentences.Count == 8)
        {
            FindObjectOfType<AlissonEmo>().AlissonNorm();
            som.GetComponent<RealAudioManager>().Play("fala5");
            FindObjectOfType<OptionsAndReconhecedor>().answerShow();

        }
        if (sentences.Count == 7)
        {
            som.GetComponent<RealAudioManager>().Play("fala6");
            FindObjectOfType<AlissonEmo>().AlissonNorm();

        }
        if (sentences.Count == 6)
        {
            som.GetComponent<RealAudioManager>().Play("fala7");
        }
        if (sentences.Count == 5)
        {
            som.GetComponent<RealAudioManager>().Play("fala8");

        }
        if (sentences.Count == 4)
        {
            som.GetComponent<RealAudioManager>().Play("fala9");
            FindObjectOfType<OptionsAndReconhecedor>().answerShow();

        }
        if (sentences.Count == 3)
        {
            FindObjectOfType<AlissonEmo>().AlissonNorm();
            som.GetComponent<RealAudioManager>().Play("fala10");

        }
        if (sentences.Count == 2)
        {
            som.GetComponent<RealAudioManager>().Play("fala11");

        }
        if (sentences.Count == 1)
        {
            som.GetComponent<RealAudioManager>().Play("fala12");

        }
    }

    IEnumerator TypeSentence(string sentece)
    {
        dialogueText.text = ""; //primeiro o texto fica vazio

        foreach (char letter in sentece.ToCharArray()) //para cada carater na sentence passe uma letra, por isso a necessidade do char no letter
        {
            dialogueText.text += letter; //acrece uma letra no texto

            yield return null; //espera um frame
        }

    }

    public void EndDialogue()
    {
        animator.SetBool("IsOpen", false);
    }
}
