/*
 * Shows the table dialogue one line per left click with a per-frame typing effect. StartDialogue
 * fills the queue, Update advances it, and DisplayNextSetence reacts to how many lines remain:
 * Alisson smiles with a clip before the last line, and the last line closes the panel and starts
 * the MIssaoMesa mission.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mesa : MonoBehaviour
{
    public GameObject som;
    public Text nameText;
    public Text dialogueText;
    Queue<string> sentences;
    public Animator animator;
    public TextAsset textFile;

    void Start()
    {
        // The queue exists only after Start, so StartDialogue must not run before it.
        sentences = new Queue<string>();
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Mouse0) && sentences.Count > 0)
        {
            DisplayNextSetence();
        }
    }

    public void StartDialogue (Dialogue dialogue){

        if (textFile != null){
            // A set text asset replaces the dialogue's lines, split on newline; a file ending in a
            // newline yields a final empty line.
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
        string sentence = sentences.Dequeue();
        // Stopping the running typing first keeps two lines from typing into the same text at
        // once.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(sentence));

        if(sentences.Count == 0)
        {
            EndDialogue();
            FindObjectOfType<MIssaoMesa>().StartMission();
            return;
        }
        // One line left after the dequeue means the second-to-last line is showing.
        if(sentences.Count == 1)
        {
            FindObjectOfType<AlissonEmo>().AlissonSmile();
            som.GetComponent<RealAudioManager>().Play("fala1");
            return;
        }
    }

    IEnumerator TypeSentence (string sentece){
        dialogueText.text = "";
        
        foreach (char letter in sentece.ToCharArray()){
            dialogueText.text += letter;
            // Waits one frame per character, so a 40-character line takes 40 frames.
            yield return null;
        }
    }

    public void EndDialogue(){
        animator.SetBool("IsOpen", false);
    }
}
