using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;

/// <summary>
/// Listens for a fixed keyword list from start and only logs what it hears.
/// </summary>
public class ReconhecedorDeVoz : MonoBehaviour
{
    public string[] keywords = new string[] { "my name is Lucas", "hello world", "left", "right", "down", "who are you?", "How are you going?" };
    /// <summary>
    /// Low confidence accepts weaker matches, so similar phrases are recognised more often.
    /// </summary>
    public ConfidenceLevel confidence = ConfidenceLevel.Low;
    protected string word = "right";

    private KeywordRecognizer recognizer;

    // Start is called before the first frame update
    void Start()
    {
        // The keyword list is read once here; editing keywords afterwards has no effect on this
        // recognizer.
        recognizer = new KeywordRecognizer(keywords, confidence);
        recognizer.OnPhraseRecognized += Recognizer_OnPhraseRecognized;
        recognizer.Start();
    }

    /// <summary>
    /// Releases the recognizer when the scene unloads.
    /// </summary>
    void OnDestroy()
    {
        recognizer.Dispose();
    }

    void Recognizer_OnPhraseRecognized(PhraseRecognizedEventArgs args)
    {
        Debug.Log(args.text);
    }
}
