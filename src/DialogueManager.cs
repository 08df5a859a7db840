/*
 * Drives the dialogue box: StartDialogue queues the sentences and shows the first, and each
 * DisplayNextSetence call types the next one letter by letter. The count left after each dequeue
 * picks a voice clip, shows the answer options at three, and closes the box at zero; Options calls
 * DisplayNextSetence after its expected answer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class DialogueManager : MonoBehaviour
{
    public Text nameText;
    public Text dialogueText;
    public Animator animator;

    public TextAsset textFile;

    private Queue<string> sentences;

    // Start is called before the first frame update
    void Start()
    {
        // The queue exists only from Start on, so StartDialogue must come after it.
        sentences = new Queue<string>();
    }

    public void StartDialogue(Dialogue dialogue)
    {
        if (textFile != null)
        {
            // A set text file replaces the Dialogue's lines, one sentence per line.
            dialogue.setences = textFile.text.Split('\n');
        }

        animator.SetBool("IsOpen", true);


        nameText.text = dialogue.name;

        sentences.Clear();

        foreach (string sentece in dialogue.setences)
        {
            sentences.Enqueue(sentece);
        }


        DisplayNextSetence();

    }

    public void DisplayNextSetence()
    {
        string sentece = sentences.Dequeue();

            // Stops the previous typing so two sentences never append to the text at once.
            StopAllCoroutines();
            StartCoroutine(TypeSentence(sentece));

            // Example with seven sentences: the first call leaves six and plays nothing, the
            // second leaves five and plays fala1, and the fourth leaves three, plays fala3 and
            // shows the options.
            if(sentences.Count == 0)
            {
                EndDialogue();
            }
            else if(sentences.Count == 5)
            {
                FindObjectOfType<AudioManager>().Play("fala1");
            }else if(sentences.Count == 4)
            {
                FindObjectOfType<AudioManager>().Play("fala2");
            }
            else if (sentences.Count == 3)
            {
                FindObjectOfType<AudioManager>().Play("fala3");
                FindObjectOfType<Options>().answerShow();
            }
            else if (sentences.Count == 2)
            {
                FindObjectOfType<AudioManager>().Play("fala4");
            }
            else if (sentences.Count == 1)
            {
                FindObjectOfType<AudioManager>().Play("fala5");
            }
    }

    /// <summary>
    /// Adds one character per frame, so a 30-letter sentence takes 30 frames.
    /// </summary>
    IEnumerator TypeSentence(string sentece)
    {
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
        FindObjectOfType<SwitchCamera>().Player();
    }

}
