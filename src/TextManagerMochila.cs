/*
 * Shows the backpack text one line per left click with a typing effect. When the last line starts
 * it closes the panel and calls TriggerMochila.Take, which adds 50 points through ScoreManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class TextManagerMochila : MonoBehaviour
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
                // Runs on a click only while a line is left; with no text open it does nothing.
                DisplayNextSetence();
        }
    }

    public void StartDialogue (ObjetoRealGame dialogue){

        if (textFile != null){
            // A set text asset overrides the serialized lines, split on newline.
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
        // Dequeue throws on an empty queue; Update checks the count first, and StartDialogue needs
        // at least one line.
        string sentence = sentences.Dequeue();
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));

        if(sentences.Count == 0)
        {
            EndDialogue();
            // The pickup points are given here, once the last line is reached, not at the T press.
            FindObjectOfType<TriggerMochila>().Take();
            return;
        }
    }

    IEnumerator TypeSentence (string sentece){
        dialogueText.text = "";
        
        foreach (char letter in sentece.ToCharArray()){
            dialogueText.text += letter;
            // One character per frame, so longer lines take more frames.
            yield return null;
        }
    }

    public void EndDialogue(){
        animatorObj.SetBool("IsOpen", false);
    }
}
