using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Drives one dialogue box: queues sentences, types each out a character per frame, and closes the
/// box when the queue empties.
/// </summary>
public class PrimeiroDialogo : MonoBehaviour
{
    public GameObject som;
    public Text nameText;
    public Text dialogueText;

    public Animator animator;

    public TextAsset textFile;

    private Queue<string> sentences;

    // Start is called before the first frame update
    void Start()
    {
        sentences = new Queue<string>();
        
    }

    void Update()
    {
        // Every left click advances, but only when an Animator is assigned and a sentence is left,
        // so a scene without the box, or a click after the last sentence, does not dequeue.
        if(Input.GetKeyDown(KeyCode.Mouse0) && animator && sentences.Count > 0)
        {
            DisplayNextSetence();
        }
    }


    public void StartDialogue(DialogueRealGame dialogue)
    {
        if (textFile != null)
        {
            // A non-null text file replaces the inspector sentences, one sentence per line, so the
            // file always wins.
            dialogue.setences = textFile.text.Split('\n');
        }

        animator.SetBool("IsOpen", true);


        nameText.text = dialogue.name;

        // Clearing first means a restarted dialogue never mixes with leftover lines from the
        // previous one.
        sentences.Clear();

            foreach (string sentece in dialogue.setences)
            {
                sentences.Enqueue(sentece);
            }


        DisplayNextSetence();

    }

    public void DisplayNextSetence()
    {
        // Dequeue throws on an empty queue, so Update only calls this while a sentence is left.
        string sentece = sentences.Dequeue();

        // Stops the previous typing coroutine so two sentences never type into the same Text at
        // once.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentece));

            // The count is checked after dequeuing, so the last sentence shows and the box closes
            // on the same call.
            if (sentences.Count == 0)
            {
                EndDialogue();
            }
            else if (sentences.Count == 1)
            {
                FindObjectOfType<AlissonEmo>().AlissonNorm();
                som.GetComponent<RealAudioManager>().Play("fazendo ovos");
            }
    }

    IEnumerator TypeSentence(string sentece)
    {
        // Clears the box first so each sentence types from empty, at one character per rendered
        // frame.
        dialogueText.text = "";
        foreach(char letter in sentece.ToCharArray())
        {
            dialogueText.text += letter;
            yield return null;
        }
    }

    public void EndDialogue()
    {
        animator.SetBool("IsOpen", false);
     }

}
