using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Text box for the guitar; one line per click, closing when the last is shown.
/// </summary>
public class TextManagerGuitarra : MonoBehaviour
{

    public Text dialogueText;
    Queue<string> sentences;
    public Animator animatorObj;
    public TextAsset textFile;

    void Start()
    {
        sentences = new Queue<string>();
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Mouse0) && sentences.Count > 0)
        {
            // Runs on every click while a line is left, so a click with no text open does nothing.
            DisplayNextSetence();
        }
    }

    public void StartDialogue (ObjetoRealGame dialogue){

        if (textFile != null){
            // File lines replace the Inspector array on the shared object.
            dialogue.setences = textFile.text.Split('\n');
        }

        animatorObj.SetBool("IsOpen", true);

        sentences.Clear();
        foreach (string sentence in dialogue.setences){
            sentences.Enqueue(sentence);
        }
        DisplayNextSetence();
    }

    public void DisplayNextSetence(){
        // Throws InvalidOperationException when the queue is empty; Update only calls it with a
        // line left.
        string sentence = sentences.Dequeue();
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));

        // Closes as the final line begins typing.
        if(sentences.Count == 0)
        {
            EndDialogue();
            return;
        }
    }

    /// <summary>
    /// One character per frame; a new line stops the previous typing.
    /// </summary>
    IEnumerator TypeSentence (string sentece){
        dialogueText.text = "";
        
        foreach (char letter in sentece.ToCharArray()){
            dialogueText.text += letter;
            yield return null;
        }
    }

    public void EndDialogue(){
        animatorObj.SetBool("IsOpen", false);
    }
}
