/*
 * Shows one of four fixed sets of lines in the dialogue box, picked by which entry method is
 * called. Each entry method loads its TextAsset lines into its own queue, stores the set number in
 * frase, opens the box and shows the first line. Each later DisplayNextSetence call removes one
 * line from that queue and types it one character a frame. On the second-to-last line it also sets
 * an emotion and plays a voice clip, and once the queue is empty it closes the box, switches the
 * camera and sends Alisson on a new path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RespostasInteraçãoMesa : MonoBehaviour
{
    public GameObject som;
    public GameObject fritura;

    public Text nameText;
    public Text dialogueText;
    private float startingTime = 10f; 

    public Animator animator;

    public TextAsset acertouPrimeiro;
    public TextAsset esperavaMais;
    public TextAsset vamosComecar;
    public TextAsset estaCerto;

    private Queue<string> acertou_primeiro;
    private Queue<string> esperava_mais;
    private Queue<string> vamos_comecar;
    private Queue<string> esta_certo;

    /// <summary>
    /// Picks the queue DisplayNextSetence reads: 1 to 4 match AcertouP, EsperavaMais, VamosComecar
    /// and EstaCerto, and 0, the value before any entry call, does nothing.
    /// </summary>
    private int frase;
    private float currentTime;

    // Start is called before the first frame update
    void Start()
    {
        acertou_primeiro = new Queue<string>();
        esperava_mais = new Queue<string>();
        vamos_comecar = new Queue<string>();
        esta_certo = new Queue<string>();

        currentTime = startingTime;
    }

    void Update()
    {
        // Takes off the seconds of the frame just drawn, so from the 10 set in Start the value
        // falls by about one each second.
        currentTime -= 1 * Time.deltaTime;

        if (currentTime == 0)
        {
           DisplayNextSetence();
        }
    }

    public void AcertouP(DialogueRealGame dialogue)
    {
        if (acertouPrimeiro != null)
        {
            // Splitting on '\n' alone leaves any '\r' at the end of each line, and a trailing
            // newline adds a final empty line that still takes a turn in the queue; with no
            // TextAsset, the lines already in dialogue are used.
            dialogue.setences = (acertouPrimeiro.text.Split('\n'));
        }

        animator.SetBool("IsOpen", true);

        nameText.text = dialogue.name;

        // Drops lines left from an earlier run of this set, so it always starts again from its
        // first line.
        acertou_primeiro.Clear();

        foreach (string setence in dialogue.setences)
        {
            acertou_primeiro.Enqueue(setence);
        }

        // Must be set before DisplayNextSetence, which reads it to choose this queue; a later call
        // to another entry method switches it.
        frase = 1;

        DisplayNextSetence();
    }

    public void EsperavaMais(DialogueRealGame dialogue)
    {
        if (esperavaMais != null)
        {
            dialogue.setences = (esperavaMais.text.Split('\n'));
        }

        animator.SetBool("IsOpen", true);

        nameText.text = dialogue.name;

        esperava_mais.Clear();

        foreach (string setence in dialogue.setences)
        {
            esperava_mais.Enqueue(setence);
        }

        frase = 2;

        DisplayNextSetence();
    }
    
    public void VamosComecar(DialogueRealGame dialogue)
    {
        if (vamosComecar != null)
        {
            dialogue.setences = (vamosComecar.text.Split('\n'));
        }

        animator.SetBool("IsOpen", true);

        nameText.text = dialogue.name;

        vamos_comecar.Clear();

        foreach (string setence in dialogue.setences)
        {
            vamos_comecar.Enqueue(setence);
        }

        frase = 3;

        DisplayNextSetence();
    }

    public void EstaCerto(DialogueRealGame dialogue)
    {
        if (estaCerto != null)
        {
            dialogue.setences = (estaCerto.text.Split('\n'));
        }

        animator.SetBool("IsOpen", true);

       
        nameText.text = dialogue.name;

        esta_certo.Clear();

        foreach (string setence in dialogue.setences)
        {
            esta_certo.Enqueue(setence);
        }

        frase = 4;

        DisplayNextSetence();
    }


    public void DisplayNextSetence()
    {
        switch (frase) //Switch case para que apenas a función que está sendo chamada pelo dialoguemanager entre em execução, pois há várias funções deste tipo (cada uma com sentences diferentes e queue específica)
        {
            case 0:
                break;

            case 1:
                // Each set needs at least one line, because Dequeue on an empty queue throws
                // InvalidOperationException.
                string pesquisaCaso1 = acertou_primeiro.Dequeue();
                // Halts the typing of the previous line so that two coroutines never write into
                // dialogueText together.
                StopAllCoroutines();
                StartCoroutine(TypeSentence(pesquisaCaso1));
                // Count is read after the Dequeue: with 3 lines, the first call leaves 2 and does
                // nothing more, the second leaves 1 and plays the clip, the third leaves 0 and
                // closes.
                if (acertou_primeiro.Count == 0)
                {
                    EndDialogue();
                    break;
                }
                if(acertou_primeiro.Count == 1) //final, pois após a penultima queue dequeue é apagada
                {
                    FindObjectOfType<AlissonEmo>().AlissonHappy();
                    som.GetComponent<RealAudioManager>().Play("acertou o primeiro");
                    break;
                }
                break;

            case 2:
                string pesquisaCaso2 = esperava_mais.Dequeue();
                StopAllCoroutines();
                StartCoroutine(TypeSentence(pesquisaCaso2));
                if (esperava_mais.Count == 0)
                {
                    EndDialogue();
                    break;
                }
                if (esperava_mais.Count == 1)
                {
                    FindObjectOfType<AlissonEmo>().AlissonPain();
                    som.GetComponent<RealAudioManager>().Play("esperava mais de vc");
                    break;
                }
                break;
            case 3:
                string pesquisaCaso3 = vamos_comecar.Dequeue();
                StopAllCoroutines();
                StartCoroutine(TypeSentence(pesquisaCaso3));
                if (vamos_comecar.Count == 0)
                {
                    EndDialogue();
                    break;
                }
                if (vamos_comecar.Count == 1)
                {
                    FindObjectOfType<AlissonEmo>().AlissonNorm();
                    som.GetComponent<RealAudioManager>().Play("vamos começar");
                    break;
                }
                break;
            case 4:
                string pesquisaCaso4 = esta_certo.Dequeue();
                StopAllCoroutines();
                StartCoroutine(TypeSentence(pesquisaCaso4));
                if (esta_certo.Count == 0)
                {
                    EndDialogue();
                    break;
                }
                if(esta_certo.Count == 1)
                {
                    FindObjectOfType<AlissonEmo>().AlissonHappy();
                    som.GetComponent<RealAudioManager>().Play("vc esta certo");
                    fritura.GetComponent<AudioSource>().Pause();
                    DisplayNextSetence();
                    break;
                }
                break;

                
        }     
        
    }

    /// <summary>
    /// Clearing first keeps the old line from showing; at 60 frames a second, a 30-character line
    /// takes about half a second to appear.
    /// </summary>
    IEnumerator TypeSentence(string sentece)
    {
        dialogueText.text = "";
        foreach (char letter in sentece.ToCharArray())
        {
            dialogueText.text += letter;
            yield return null; //espera um frame
        }
    }

    /// <summary>
    /// The queues and frase are left as they are, so a further DisplayNextSetence call reads the
    /// same empty queue.
    /// </summary>
    public void EndDialogue()
    {
        animator.SetBool("IsOpen", false); //anima a saida do dialogo

        FindObjectOfType<SwitchCam>().AlissonTalk(); //volta para a camera do Alisson

        FindObjectOfType<AlissonNavMesh>().MovMesa(); //coloca Alisson em um novo caminho específico para si 

    }

}
