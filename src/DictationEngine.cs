using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;
/// <summary>
/// Keeps a dictation session running in a loop and logs results and errors.
/// </summary>
public class DictationEngine : MonoBehaviour
{
    protected DictationRecognizer dictationRecognizer;
    // Use this for initialization
    void Start () {
        StartDictationEngine();
    }
    /// <summary>
    /// Normal endings restart dictation so listening continues; hardware or network failures close
    /// it without retrying, because a restart would fail again.
    /// </summary>
    private void DictationRecognizer_OnDictationComplete(DictationCompletionCause completionCause)
    {
        switch (completionCause)
        {
            case DictationCompletionCause.Complete:
            case DictationCompletionCause.Canceled:
            case DictationCompletionCause.TimeoutExceeded:
            case DictationCompletionCause.PauseLimitExceeded:
                // Closing before starting releases the finished recognizer and its handlers, so
                // nothing is left subscribed.
                CloseDictationEngine();
                StartDictationEngine();
                break;
            case DictationCompletionCause.AudioQualityFailure:
            case DictationCompletionCause.NetworkFailure:
            case DictationCompletionCause.MicrophoneUnavailable:
            case DictationCompletionCause.UnknownError:
                CloseDictationEngine();
                break;
        }
    }
    /// <summary>
    /// Retorna os resultados do reconhecimento da voz.
    /// </summary>
    /// <param name="text"></param>
    private void Dictation_OnDictationResult(string text, ConfidenceLevel confidence)
    {
        Debug.Log("dictation result " + text);
    }

    /// <summary>
    /// Informa o erro que ocorreu, como falta de internet ou permissão de utilização do microfone
    /// </summary>
    /// <param name="error"></param>
    /// <param name="hresult"></param>
    private void DictationRecognizer_OnDictationError(string error, int hresult)
    {
        Debug.Log("Dictation error: " + error);
    }

    /// <summary>
    /// Releases the recognizer on quit so the microphone is not left held.
    /// </summary>
    private void OnApplicationQuit()
    {
        CloseDictationEngine();
    }

    /// <summary>
    /// Releases the recognizer when a scene change destroys this component, so the next scene's
    /// recognizer can take the microphone.
    /// </summary>
    private void OnDestroy()
    {
        CloseDictationEngine();
    }

    /// <summary>
    /// Inicia o processo de reconhecimento de voz.
    /// </summary>
    private void StartDictationEngine()
    {
        // Each start creates a new recognizer, so the old one must already have been closed.
        dictationRecognizer = new DictationRecognizer();
        dictationRecognizer.DictationResult += Dictation_OnDictationResult;
        dictationRecognizer.DictationComplete += DictationRecognizer_OnDictationComplete;
        dictationRecognizer.DictationError += DictationRecognizer_OnDictationError;
        dictationRecognizer.Start();
    }

    /// <summary>
    /// fecha e retira da memória o processo de reconhecimento de voz.
    /// </summary>
    private void CloseDictationEngine()
    {
        // The null check lets close run before any start, and the reference is cleared, so a
        // second close does nothing.
        if (dictationRecognizer != null)
        {
            dictationRecognizer.DictationComplete -= DictationRecognizer_OnDictationComplete;
            dictationRecognizer.DictationResult -= Dictation_OnDictationResult;
            dictationRecognizer.DictationError -= DictationRecognizer_OnDictationError;
            // Stops only while running, since a session that has already completed needs no stop.
            if (dictationRecognizer.Status == SpeechSystemStatus.Running)
            {
                dictationRecognizer.Stop();
            }
            dictationRecognizer.Dispose();
            dictationRecognizer = null;
        }
    }
}
