/*
 * Runs a table-setting check as two rounds of two picks. Each Take method raises its item's count
 * and the shared pick counter, and the counter reaching 2 or 4 grades the round. Results and
 * retries go to RespostasInteraçãoMesa, and each correct round adds 100 to the shared
 * Variaveis.score.
 */
using UnityEngine;
using UnityEngine.UI;

public class MIssaoMesa : MonoBehaviour
{
    public DialogueRealGame resposta;
    public Animator ui;
    public Animator talheres;
    private int spoon;
    private int fork;
    private int knife;
    private int cup;
    /// <summary>
    /// Picks made so far: 2 ends the first round, 4 the second.
    /// </summary>
    private int control;
    public Text texto;

    public void StartMission(){
        talheres.SetBool("IsOpen", true);
        FindObjectOfType<RespostasInteraçãoMesa>().VamosComecar(resposta);
    }
    public void TakeSpoon(){
        spoon++;
        control++;
        if(control == 2){
            AlissonMesa();
        }
        if(control == 4){
            PlayerMesa();
        }
    }
    public void TakeFork(){
        fork++;
        control++;
        if(control == 2){
            AlissonMesa();
        }
        if(control == 4){
            PlayerMesa();
        }
    }
    public void TakeKnife(){
        knife++;
        control++;
        if(control == 2){
            AlissonMesa();
        }
        if(control == 4){
            PlayerMesa();
        }
    }
    public void TakeCup(){
        cup++;
        control++;
        if(control == 2){
            AlissonMesa();
        }
        if(control == 4){
            PlayerMesa();
        }
    }
    public void AlissonMesa(){
        // Example: spoon then knife gives control 2 with both counts at 1, so the first round
        // passes and control stays 2 for the second.
        if(spoon == 1 && knife == 1){
            Variaveis.score +=100;
            spoon = 0;
            knife = 0;
            FindObjectOfType<RespostasInteraçãoMesa>().AcertouP(resposta);
        }else{
            spoon = 0;
            fork = 0;
            knife = 0;
            // A failed first round sends control back to 0, so both picks are made again.
            control = 0;
            FindObjectOfType<RespostasInteraçãoMesa>().EsperavaMais(resposta);
        }
    }

    public void PlayerMesa(){
        if(fork == 1 && knife == 1){
            Variaveis.score +=100;
            fork = 0;
            knife = 0;
            FindObjectOfType<RespostasInteraçãoMesa>().EstaCerto(resposta);
            talheres.SetBool("IsOpen", false);
        }else{
            fork = 0;
            knife = 0;
            // A failed second round drops control to 2, so only the second round repeats and the
            // first round's points stay.
            control = 2;
            FindObjectOfType<RespostasInteraçãoMesa>().EsperavaMais(resposta);
        }
    }
}
