using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;

/// <summary>
/// Listens for the fixed keyword list from start and only logs each match.
/// </summary>
public class reconhecimento2 : MonoBehaviour
{
    public string[] keywords = new string[] { "my name is Lucas", "hello world", "left", "right", "down", "who are you?", "How are you going?" };
    /// <summary>
    /// Low confidence accepts weaker matches, so near phrases are reported too.
    /// </summary>
    public ConfidenceLevel confidence = ConfidenceLevel.Low;
    protected string word = "right";

    private KeywordRecognizer recognizer;

    // Start is called before the first frame update
    void Start()
    {
        // Keywords are read once when the recognizer is built; changes made afterwards are
        // ignored.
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
