using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;

/// <summary>
/// Shows the four answer choices for each of four questions and listens for them by voice, reacting
/// to each spoken answer.
/// </summary>
public class OptionsAndReconhecedor : MonoBehaviour
{
    [SerializeField] private Image opcao1;
    [SerializeField] private Image opcao2;
    [SerializeField] private Image opcao3;
    [SerializeField] private Image opcao4;

    public Text resposta1;
    public Text resposta2;
    public Text resposta3;
    public Text resposta4;

    public GameObject somManager;
    public GameObject somManager2;

    public Animator respostas;
    public Animator interacaoAlisson;

    private float tweenTime = 2f;
    /// <summary>
    /// Index of the next answer set to load, from 1 to 4; each loadText raises it by one, so
    /// answerShow steps through the sets in order.
    /// </summary>
    public int op = 1;

    public TextAsset options1;//referências aos textos aos txts
    public string[] op1;

    public TextAsset options2;
    public string[] op2;

    public TextAsset options3;
    public string[] op3;

    public TextAsset options4;
    public string[] op4;

    private Queue<string> sentences_Op1;
    private Queue<string> sentences_Op2;
    private Queue<string> sentences_Op3;
    private Queue<string> sentences_Op4;

    public ConfidenceLevel confidence = ConfidenceLevel.Medium;//padrão do recognizer(recomendado)
    public string rec;//variavel para receber a fala pelo recognizer

    /// <summary>
    /// Counts recognized answers; it is only increased here.
    /// </summary>
    public int control;

    KeywordRecognizer recognizer;
    KeywordRecognizer recognizer2;
    KeywordRecognizer recognizer3;
    KeywordRecognizer recognizer4;

    void Start()
    {
        sentences_Op1 = new Queue<string>();  //variáveis da queue

        if (options1 != null)
        {
            // One keyword or displayed option per line; the same array feeds both the buttons and
            // the recognizer, so the text must match the phrases checked in compara1 to compara4
            // exactly. Splitting on \r too drops Windows line endings, and empty lines are skipped.
            op1 = (options1.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        sentences_Op2 = new Queue<string>();

        if (options2 != null)
        {
            op2 = (options2.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        sentences_Op3 = new Queue<string>();

        if (options3 != null)
        {
            op3 = (options3.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        sentences_Op4 = new Queue<string>();

        if (options4 != null)
        {
            op4 = (options4.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
        }


        //--------------------------PARTE DO RECONHECEDOR-------------------------- //

        recognizer = new KeywordRecognizer(op1, confidence);//se op1 ele calcula o array string guardado.
        // All four recognizers share one handler, so any recognized phrase is checked against
        // every question's answers.
        recognizer.OnPhraseRecognized += Recognizer_OnPhraseRecognized;

        recognizer2 = new KeywordRecognizer(op2, confidence);//se op2 ele calcula o array string guardado.
        recognizer2.OnPhraseRecognized += Recognizer_OnPhraseRecognized;

        recognizer3 = new KeywordRecognizer(op3, confidence);//se op3 ele calcula o array string guardado.
        recognizer3.OnPhraseRecognized += Recognizer_OnPhraseRecognized;

        recognizer4 = new KeywordRecognizer(op4, confidence);//se op4 ele calcula o array string guardado.
        recognizer4.OnPhraseRecognized += Recognizer_OnPhraseRecognized;

        //-------------------------FINAL DA PARTE DO RECONHECEDOR-------------------------- //
    }

    /// <summary>
    /// Releases the four recognizers, and with them their handler, when the scene unloads.
    /// </summary>
    void OnDestroy()
    {
        recognizer.Dispose();
        recognizer2.Dispose();
        recognizer3.Dispose();
        recognizer4.Dispose();
    }

    /// <summary>
    /// Called by the speech recognizer when a phrase is heard; rec holds the last phrase so the
    /// compare methods can read it.
    /// </summary>
    private void Recognizer_OnPhraseRecognized(PhraseRecognizedEventArgs args)
    {
        Debug.Log(args.text);
        rec = args.text;

        // All four checks run on every phrase; since every phrase text is different, only the
        // matching branch reacts.
        compara1();//a check que fiz precisa ficar fora do update
        compara2();
        compara3();
        compara4();
    }
    //•••••••••••••••••••••••••••••••••••••••••FINAL RECONHECEDOR••••••••••••••••••••••••••••••••••••••••••••••••••••••••• //
    public void loadText1()
    {

        // The queue is not cleared, so calling this twice leaves old entries at the front and the
        // buttons show stale text.
        foreach (string setence in op1)
        {
            sentences_Op1.Enqueue(setence);//pegar as sentences que são strings que tem o texto do alisson e enquear no queue para faze-las aparecer (função padrao do dequeue)
        }

        // Four Dequeue calls assume at least four lines in the file; fewer lines throw when the
        // queue runs empty.
        if (resposta1 != null)
        {
            string texto = sentences_Op1.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta1.text = texto;
        }
        if (resposta2 != null)
        {
            string texto = sentences_Op1.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta2.text = texto;
        }
        if (resposta3 != null)
        {
            string texto = sentences_Op1.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta3.text = texto;
        }
        if (resposta4 != null)
        {
            string texto = sentences_Op1.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta4.text = texto;
        }

        // Here op is raised before Start, while loadText2 to loadText4 start first; either order
        // leaves op pointing to the next set.
        op++;
        recognizer.Start();//inicializa o reconhecedor (começa a ouvir)
    }

    public void loadText2()
    {
        foreach (string setence in op2)
        {
            sentences_Op2.Enqueue(setence);//pegar as sentences que são strings que tem o texto do alisson e enquear no queue para faze-las aparecer (função padrao do dequeue)
        }

        if (resposta1 != null)
        {
            string texto = sentences_Op2.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta1.text = texto;
        }
        if (resposta2 != null)
        {
            string texto = sentences_Op2.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta2.text = texto;
        }
        if (resposta3 != null)
        {
            string texto = sentences_Op2.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta3.text = texto;
        }
        if (resposta4 != null)
        {
            string texto = sentences_Op2.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta4.text = texto;
        }

        recognizer2.Start();//inicializa o reconhecedor (começa a ouvir)
        op++;
    }

    public void loadText3()
    {
        foreach (string setence in op3)
        {
            sentences_Op3.Enqueue(setence);//pegar as sentences que são strings que tem o texto do alisson e enquear no queue para faze-las aparecer (função padrao do dequeue)
        }

        if (resposta1 != null)
        {
            string texto = sentences_Op3.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta1.text = texto;
        }
        if (resposta2 != null)
        {
            string texto = sentences_Op3.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta2.text = texto;
        }
        if (resposta3 != null)
        {
            string texto = sentences_Op3.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta3.text = texto;
        }
        if (resposta4 != null)
        {
            string texto = sentences_Op3.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta4.text = texto;
        }

        recognizer3.Start();//inicializa o reconhecedor (começa a ouvir)
        op++;
    }

    public void loadText4()
    {
        foreach (string setence in op4)
        {
            sentences_Op4.Enqueue(setence);//pegar as sentences que são strings que tem o texto do alisson e enquear no queue para faze-las aparecer (função padrao do dequeue)
        }

        if (resposta1 != null)
        {
            string texto = sentences_Op4.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta1.text = texto;
        }
        if (resposta2 != null)
        {
            string texto = sentences_Op4.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta2.text = texto;
        }
        if (resposta3 != null)
        {
            string texto = sentences_Op4.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta3.text = texto;
        }
        if (resposta4 != null)
        {
            string texto = sentences_Op4.Dequeue();//pega da queue uma string de config dialogo e o passa para uma string de interesse
            resposta4.text = texto;
        }

        recognizer4.Start();//inicializa o reconhecedor (começa a ouvir)
        op++;
    }
    public void answerShow()
    {
        // The panel opens even when op is past 4, in which case no case matches and the old texts
        // stay on screen.
        respostas.SetBool("AwsOpen", true);


        switch (op)    //Switch case para que ambas as funções não disparem juntas (op é um int = 1 padrão, mas cada chamada do loadText++ faz com que
        {                //o próximo loadText seja disparado chamado, pois só é incrementado no final da função load (por isso cada case >> um inteiro de OP, chame o loadText ao menos uma vez)
            case 1:
                loadText1();
                break;
            case 2:
                loadText2();
                break;
            case 3:
                loadText3();
                break;
            case 4:
                loadText4();
                break;
        }

    }
    public void answerHide()
    {
        respostas.SetBool("AwsOpen", false);
    }
    //•••••••••••••••••••••••••••••••••••••••••FINAL  FUNÇÕES DO DIALOGO DO ALISSON DE COMANDOS DE VOZ••••••••••••••••••••••••••••••••••••••••••••••••••••••••• //

    //•••••••••••••••••••••••••••••••••••••••••FUNÇÕES DO DIALOGO DO ALISSON RESPOSTAS••••••••••••••••••••••••••••••••••••••••••••••••••••••••• //

    private void compara1()
    {
        // Each answer reacts with emotion, reply text, animation and audio, then hides the panel
        // and stops this question's recognizer so it cannot trigger again.
        if (rec.Equals("Why?"))
        {
            FindObjectOfType<AlissonEmo>().AlissonGrr();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Because you need to train and you just got the first answer wrong";
            interacaoAlisson.Play("Damaged@loop");
            somManager.GetComponent<RealAudioManager>().Play("1-interação dialogo resp1");
            control += 1;
            answerHide();
            recognizer.Stop();
            // Calling Update directly only advances the dialogue if the left mouse button went
            // down this frame.
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("Hi, my name is Lucas"))
        {
            // Only one answer per question calls CorrectAnswer, so the score rises at most once
            // per question.
            FindObjectOfType<ScoreManager>().CorrectAnswer();
            FindObjectOfType<AlissonEmo>().AlissonSmile();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Nice bro! this was easy, let's start making things difficult";
            interacaoAlisson.Play("Salute");
            somManager.GetComponent<RealAudioManager>().Play("1-interação dialogo resp2");
            control += 1;
            answerHide();
            recognizer.Stop();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("Nice to meet you"))
        {
            FindObjectOfType<AlissonEmo>().Alissonconf();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Well... it wasn't the answer I was expecting but I don't think it's totally wrong";
            interacaoAlisson.Play("Damaged@loop");
            somManager.GetComponent<RealAudioManager>().Play("1-interação dialogo resp3");
            control += 1;
            answerHide();
            recognizer.Stop();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("Don't care"))
        {
            FindObjectOfType<AlissonEmo>().AlissonPain();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Why this attitude? I know, you're not confident right?";
            interacaoAlisson.Play("KneelDown");
            somManager.GetComponent<RealAudioManager>().Play("1-interação dialogo resp4");
            control += 1;
            answerHide();
            recognizer.Stop();
            FindObjectOfType<AlissonDialogue>().Update();
        }

    }

    private void compara2()
    {
        if (rec.Equals("I went to the mall last friday"))
        {
            FindObjectOfType<ScoreManager>().CorrectAnswer();
            FindObjectOfType<AlissonEmo>().AlissonSmile();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Wow I'm impressed you've really been training";
            interacaoAlisson.Play("Salute");
            somManager.GetComponent<RealAudioManager>().Play("2-interação dialogo resp1");
            control += 1;
            answerHide();
            recognizer2.Stop();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("I went to the club last friday"))
        {
            FindObjectOfType<AlissonEmo>().Alissonconf();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "It was almost, in this case it was 'mall' and not 'club'";
            interacaoAlisson.Play("Damaged@loop");
            somManager.GetComponent<RealAudioManager>().Play("2-interação dialogo resp2");
            control += 1;
            answerHide();
            recognizer2.Stop();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("I go to the mall last sarturday"))
        {
            FindObjectOfType<AlissonEmo>().Alissonconf();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Almost... you lost the verb tense and got the day of the week wrong";
            interacaoAlisson.Play("Damaged@loop");
            somManager.GetComponent<RealAudioManager>().Play("2-interação dialogo resp3");
            control += 1;
            answerHide();
            recognizer2.Stop();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("I go to the club last sartuday"))
        {
            FindObjectOfType<AlissonEmo>().AlissonPain();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Man you didn't hit anything";
            interacaoAlisson.Play("KneelDown");
            somManager.GetComponent<RealAudioManager>().Play("2-interação dialogo resp4");
            control += 1;
            answerHide();
            recognizer2.Stop();
            FindObjectOfType<AlissonDialogue>().Update();
        }
    }

    private void compara3()
    {
        if (rec.Equals("He studies Math at college"))
        {
            FindObjectOfType<AlissonEmo>().AlissonPain();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Man, it's totally wrong";
            interacaoAlisson.Play("KneelDown");
            // Questions 3 and 4 play through somManager2, questions 1 and 2 through somManager.
            somManager2.GetComponent<RealAudioManager>().Play("3-interação dialogo resp1");
            recognizer3.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("He studies Law at college"))
        {
            FindObjectOfType<AlissonEmo>().Alissonconf();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Eeee... you got the pronoun wrong, and to think you would miss something so basic";
            interacaoAlisson.Play("Damaged@loop");
            somManager2.GetComponent<RealAudioManager>().Play("3-interação dialogo resp2");
            recognizer3.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("She studies Math at college"))
        {
            FindObjectOfType<AlissonEmo>().Alissonconf();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Almost, it's law school and not math";
            interacaoAlisson.Play("Damaged@loop");
            somManager2.GetComponent<RealAudioManager>().Play("3-interação dialogo resp3");
            recognizer3.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("She studies Law at college"))
        {
            FindObjectOfType<ScoreManager>().CorrectAnswer();
            FindObjectOfType<AlissonEmo>().AlissonHappy();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Congratulations! I think I can get really heavy now";
            interacaoAlisson.Play("Salute");
            somManager2.GetComponent<RealAudioManager>().Play("3-interação dialogo resp4");
            recognizer3.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }
    }

    private void compara4()
    {
        if (rec.Equals("English is as complicated as you think"))
        {
            FindObjectOfType<AlissonEmo>().Alissonconf();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "The word 'no' was missing because you are saying that 'inglês não é tão dificil' ";
            interacaoAlisson.Play("Damaged@loop");
            somManager2.GetComponent<RealAudioManager>().Play("4-interação dialogo resp1");
            recognizer4.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("English is not as complicated as you think"))
        {
            FindObjectOfType<ScoreManager>().CorrectAnswer();
            FindObjectOfType<AlissonEmo>().AlissonHappy();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Congratulations! you really prepared for today, I'm proud of you";
            interacaoAlisson.Play("Salute");
            somManager2.GetComponent<RealAudioManager>().Play("4-interação dialogo resp2");
            recognizer4.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("English is very complicated as you think"))
        {
            FindObjectOfType<AlissonEmo>().AlissonPain();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "Bro, you totally lost the meaning of the phrase";
            interacaoAlisson.Play("KneelDown");
            somManager2.GetComponent<RealAudioManager>().Play("4-interação dialogo resp3");
            recognizer4.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }

        if (rec.Equals("English is not easy as you think"))
        {
            FindObjectOfType<AlissonEmo>().Alissonconf();
            FindObjectOfType<AlissonDialogue>().dialogueText.text = "You said it's not that easy (não é tão facil), when you should say it's not that complicated (não é tão complicado)";
            interacaoAlisson.Play("Damaged@loop");
            somManager2.GetComponent<RealAudioManager>().Play("4-interação dialogo resp4");
            recognizer4.Stop();
            control += 1;
            answerHide();
            FindObjectOfType<AlissonDialogue>().Update();
        }
    }
}
