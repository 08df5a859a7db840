/*
 * Drives the main dialogue: StartDialogue loads a DialogueRealGame into a queue, each left click
 * shows the next line with a typing effect, and the panel closes as the last line starts. Clips
 * fala1 to fala4 play as four, three, two and one lines remain; in a five-line dialogue lines one
 * to four each get a clip and line five closes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class RealDialogueManager : MonoBehaviour
{

    public Text nameText;
    public Text dialogueText;
    Queue<string> sentences;
    public Animator animator;
    public TextAsset textFile;

    void Start()
    {
        // Created at Start, so StartDialogue called earlier would find no queue.
        sentences = new Queue<string>();
    }

    void Update(){
        if(Input.GetKeyDown(KeyCode.Mouse0))
        {
            // Animator truth check is a Unity null test; clicks do nothing when none is assigned, or
            // when no line is left.
            if(animator && sentences.Count > 0){
                DisplayNextSetence();
            }
        }
    }

    public void StartDialogue (DialogueRealGame dialogue){

        if (textFile != null){
            // When a text asset is set, its newline-split lines overwrite the dialogue's own.
            dialogue.setences = textFile.text.Split('\n');
        }

        animator.SetBool("IsOpen", true);
        nameText.text = dialogue.name;

        sentences.Clear();
        foreach (string sentence in dialogue.setences){
            sentences.Enqueue(sentence);
        }
        DisplayNextSetence();
    }

    public void DisplayNextSetence(){
        // Dequeue throws when the queue is empty, so Update only calls this while a line is left.
        string sentence = sentences.Dequeue();
        // Stopping the previous typing keeps the new line from mixing with an unfinished one.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));

        if(sentences.Count == 0)
        {
            // The panel closes as the last line starts, while its typing coroutine still fills
            // dialogueText.
            EndDialogue();
            return;
        }

        // The remaining count picks the clip; counts above 4 play nothing.
        if(sentences.Count == 4){
            FindObjectOfType<RealAudioManager>().Play("fala1");
            return;
        }
        if(sentences.Count == 3){
            FindObjectOfType<RealAudioManager>().Play("fala2");
            return;
        }
        if(sentences.Count == 2){
            FindObjectOfType<RealAudioManager>().Play("fala3");
            return;
        }
        if(sentences.Count == 1){
            FindObjectOfType<RealAudioManager>().Play("fala4");
            return;
        }
    }

    IEnumerator TypeSentence (string sentece){
        dialogueText.text = "";
        
        foreach (char letter in sentece.ToCharArray()){
            dialogueText.text += letter;
            // One character per frame.
            yield return null;
        }
    }

    public void EndDialogue(){
        animator.SetBool("IsOpen", false);
    }
}
