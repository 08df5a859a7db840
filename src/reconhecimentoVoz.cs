/*
 * Listens from Start for four command words, built from a dictionary's keys, and logs each one
 * heard.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Windows.Speech;

public class reconhecimentoVoz : MonoBehaviour
{

    private KeywordRecognizer keywordRecognizer;

    private Dictionary<string, int> actions = new Dictionary<string, int>();
    // Start is called before the first frame update
    void Start()
    {
        // Add throws on a repeated key, so each word may appear only once.
        actions.Add("forward", 1);
        actions.Add("up", 2);
        actions.Add("down", 3);
        actions.Add("back", 4);

        // Only the keys become phrases; the recognizer reports the matched word's text, not its
        // number.
        keywordRecognizer = new KeywordRecognizer(actions.Keys.ToArray());
        keywordRecognizer.OnPhraseRecognized += RecognizedSpeech;
        keywordRecognizer.Start();

    }

    /// <summary>
    /// Releases the recognizer when the scene unloads.
    /// </summary>
    void OnDestroy()
    {
        keywordRecognizer.Dispose();
    }

    private void RecognizedSpeech(PhraseRecognizedEventArgs speech)
    {
        Debug.Log(speech.text);
    }

}
