/*
 * Mirrors the shared Variaveis.score into a text every frame and offers calls that add 50 or 100
 * to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public Text scoreText;
    private int score;
    void Update()
    {
        score = Variaveis.score;
        scoreText.text = score.ToString();
    }

    public void TakeObj(){
        Variaveis.score +=50;
    }

    public void CorrectAnswer(){
        Variaveis.score +=100;
    }
}
