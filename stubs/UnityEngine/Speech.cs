// Plain stand-in for the Unity engine's speech recognizers. The microphone is the host: PlayMode.Hear
// hands over a phrase, and each running recognizer reacts to it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Windows.Speech
{
    public enum ConfidenceLevel { High, Medium, Low, Rejected }

    public enum SpeechSystemStatus { Stopped, Running, Failed }

    public enum DictationCompletionCause
    {
        Complete,
        AudioQualityFailure,
        Canceled,
        TimeoutExceeded,
        PauseLimitExceeded,
        NetworkFailure,
        MicrophoneUnavailable,
        UnknownError
    }

    public struct PhraseRecognizedEventArgs
    {
        public readonly string text;

        internal PhraseRecognizedEventArgs(string text) { this.text = text; }
    }

    /// <summary>
    /// While running, raises OnPhraseRecognized when one of its keywords is heard (case and outer
    /// spaces aside), with the keyword as it was given. A typed phrase is heard with certainty, so
    /// every minimum confidence passes.
    /// </summary>
    public sealed class KeywordRecognizer : IDisposable
    {
        internal static readonly List<KeywordRecognizer> running = new List<KeywordRecognizer>();
        readonly string[] keywords;

        public delegate void PhraseRecognizedDelegate(PhraseRecognizedEventArgs args);

        public event PhraseRecognizedDelegate OnPhraseRecognized;

        public KeywordRecognizer(string[] keywords) : this(keywords, ConfidenceLevel.Medium) { }

        public KeywordRecognizer(string[] keywords, ConfidenceLevel minimumConfidence)
        {
            this.keywords = (string[])keywords.Clone();
        }

        public void Start()
        {
            if (!running.Contains(this)) running.Add(this);
        }

        public void Stop() { running.Remove(this); }

        public void Dispose() { Stop(); }

        internal void Hear(string phrase)
        {
            string keyword = Array.Find(keywords, k => string.Equals(k.Trim(), phrase.Trim(), StringComparison.OrdinalIgnoreCase));
            if (keyword != null) OnPhraseRecognized?.Invoke(new PhraseRecognizedEventArgs(keyword));
        }
    }

    /// <summary>
    /// While running, raises DictationResult for every phrase heard; after 20 s of game time with
    /// nothing heard the session completes with TimeoutExceeded.
    /// </summary>
    public sealed class DictationRecognizer : IDisposable
    {
        internal static readonly List<DictationRecognizer> running = new List<DictationRecognizer>();
        float lastHeard;

        public delegate void DictationResultHandler(string text, ConfidenceLevel confidence);
        public delegate void DictationCompletedHandler(DictationCompletionCause cause);
        public delegate void DictationErrorHandler(string error, int hresult);

        public event DictationResultHandler DictationResult;
        public event DictationCompletedHandler DictationComplete;
        public event DictationErrorHandler DictationError;

        public SpeechSystemStatus Status
        {
            get { return running.Contains(this) ? SpeechSystemStatus.Running : SpeechSystemStatus.Stopped; }
        }

        public void Start()
        {
            if (running.Contains(this)) return;
            running.Add(this);
            lastHeard = Time.time;
        }

        public void Stop() { running.Remove(this); }

        public void Dispose() { Stop(); }

        internal void Hear(string phrase)
        {
            lastHeard = Time.time;
            DictationResult?.Invoke(phrase, ConfidenceLevel.High);
        }

        internal void Tick()
        {
            if (Time.time - lastHeard < 20f) return;
            Stop();
            DictationComplete?.Invoke(DictationCompletionCause.TimeoutExceeded);
        }
    }
}
