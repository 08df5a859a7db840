/*
 * Offers spoken answer choices during dialogue. Start reads the option lines and builds a keyword
 * recognizer from them without starting it; answerShow, called by DialogueManager, opens the
 * panel, fills the labels and starts listening. Each recognized phrase is stored in rec and
 * checked by compara, which punches one highlight object and sets Misaki's face. Only the "My name
 * is Lucas" match calls answerHide, which advances the dialogue, stops listening and closes the
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;

public class Options : MonoBehaviour
{
    public GameObject anim1;
    public GameObject anim2;
    public GameObject anim3;
    public GameObject anim4;

    /// <summary>
    /// Length in seconds of each punch tween.
    /// </summary>
    float tweenTime = 2f;

    [SerializeField]
    private Image opcao1;

    [SerializeField]
    private Image opcao2;

    [SerializeField]
    private Image opcao3;

    [SerializeField]
    private Image opcao4;




    /// <summary>
    /// Lowest confidence the recognizer accepts; Low lets weaker matches through.
    /// </summary>
    public ConfidenceLevel confidence = ConfidenceLevel.Low;
    

    public Text resposta1;
    public Text resposta2;
    public Text resposta3;
    public Text resposta4;

    public Animator respostas;

    public TextAsset options;
    public string[] op;

    private Queue<string> sentences;

    


    private KeywordRecognizer recognizer;


    public void Start()
    {
        sentences = new Queue<string>();

        if (options != null)
        {
            // The phrases come from one line per option; they are also the recognizer's keywords
            // and the button texts. Windows line endings and empty lines are dropped.
            op = options.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        // op must be filled by now, from the file or the Inspector, because the recognizer's
        // keywords are fixed when it is created.
        recognizer = new KeywordRecognizer(op, confidence);
        recognizer.OnPhraseRecognized += Recognizer_OnPhraseRecognized;
    }

    /// <summary>
    /// Releases the recognizer, and with it the handler, when the scene unloads.
    /// </summary>
    void OnDestroy()
    {
        recognizer.Dispose();
    }


    public string rec;

    void Recognizer_OnPhraseRecognized(PhraseRecognizedEventArgs args)
    {
        Debug.Log(args.text);
        rec = args.text;
        compara();
    }

    public void loadText()
    {
        // Cleared first, so options left unread by an earlier call never shift the labels.
        sentences.Clear();
        foreach(string op in op)
        {
            sentences.Enqueue(op);
        }

        if (resposta1 != null)
        {
            // Each assigned label takes the next line in order and a null label takes none: with
            // resposta2 null, resposta3 gets the second line. The file needs at least as many
            // lines as assigned labels, as Dequeue throws on an empty queue.
            string op1 = sentences.Dequeue();

            resposta1.text = op1;

        }

        if (resposta2 != null)
        {
            string op2 = sentences.Dequeue();
            resposta2.text = op2;

        }

        if (resposta3 != null)
        {
            string op3 = sentences.Dequeue();
            resposta3.text = op3;

        }


        if (resposta4 != null)
        {
            string op4 = sentences.Dequeue();
            resposta4.text = op4;

        }

    }

    public void answerShow()
    {
        respostas.SetBool("AwsOpen", true);
        loadText();
        // Listening starts only here, so phrases are ignored until the options are shown.
        recognizer.Start();

    }

    public void answerHide()
    {
        // Advances past the sentence that showed the options; the next one leaves two and plays
        // fala4.
        FindObjectOfType<DialogueManager>().DisplayNextSetence();
        recognizer.Stop();
        respostas.SetBool("AwsOpen", false);

    }

    private void compara()
    {
        // Contains is case-sensitive and each phrase is tested in its own if, so a text holding
        // two phrases triggers both; only this branch ends the answer step.
        if (rec.Contains("My name is Lucas"))
        {
            LeanTween.cancel(anim1);
            // The cancel stops overlapping punches on the same object, and the reset puts back the
            // scale that the cancelled punch left.
            anim1.transform.localScale = Vector3.one;
            
            LeanTween.scale(anim1, Vector3.one * 2, tweenTime).setEasePunch();
            FindObjectOfType<MisakiEmo>().MisakiSmile();
            answerHide();
        }

        if (rec.Contains("Good morning"))
        {
            LeanTween.cancel(anim2);
            anim2.transform.localScale = Vector3.one;

            LeanTween.scale(anim2, Vector3.one * 2, tweenTime).setEasePunch();
            FindObjectOfType<MisakiEmo>().MisakiConf();

        }

        if (rec.Contains("Hello"))
        {
            LeanTween.cancel(anim3);
            anim3.transform.localScale = Vector3.one;

            LeanTween.scale(anim3, Vector3.one * 2, tweenTime).setEasePunch();
            FindObjectOfType<MisakiEmo>().MisakiNorm();


        }

        if (rec.Contains("Nice to meet you"))
        {
            LeanTween.cancel(anim4);
            anim4.transform.localScale = Vector3.one;

            LeanTween.scale(anim4, Vector3.one * 2, tweenTime).setEasePunch();
            FindObjectOfType<MisakiEmo>().MisakiSmile();
        }
    }

}
