// Stand-in for Windows' System.Speech.Recognition, which Mono does not have. Its microphone is the
// program's standard input, one utterance a line; the audio of an utterance is what Debian's
// espeak-ng speaks for the line, and a word's pronunciation is what espeak-ng gives in IPA.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

namespace System.Speech.Recognition
{
    /// <summary>
    /// The real enum also has Single, which stops after one recognition; this stub has only
    /// Multiple, and RecognizeAsync ignores the mode anyway.
    /// </summary>
    public enum RecognizeMode { Multiple = 1 }

    public enum AudioState { Stopped, Silence, Speech }

    // An SRGS grammar: each item of the file is one phrase.
    public class Grammar
    {
        internal List<string> Phrases = new List<string>();

        public bool Loaded { get; internal set; }

        internal Grammar() { }

        /// <summary>
        /// Each item element, nested or not, becomes a whole phrase of its own, while a real SRGS
        /// grammar combines items through its rules and one-of lists, so that an item there can be
        /// just part of a phrase.
        /// </summary>
        public Grammar(string path)
        {
            var document = new XmlDocument();
            document.Load(path);
            foreach (XmlNode item in document.GetElementsByTagName("item"))
            {
                Phrases.Add(item.InnerText);
            }
        }
    }

    // Takes any words: its phrase is whatever was said.
    public class DictationGrammar : Grammar
    {
        public DictationGrammar()
        {
            Phrases = null;
        }
    }

    public class RecognizedWordUnit
    {
        public string Pronunciation { get; internal set; }
    }

    public class RecognizedAudio
    {
        private readonly byte[] wave;

        internal RecognizedAudio(byte[] wave)
        {
            this.wave = wave;
            // A WAV header of 44 bytes, then 16-bit samples at the rate the header gives.
            Duration = TimeSpan.FromSeconds((wave.Length - 44) / (double)BitConverter.ToInt32(wave, 28));
        }

        public TimeSpan Duration { get; }

        public void WriteToWaveStream(Stream outputStream)
        {
            outputStream.Write(wave, 0, wave.Length);
        }
    }

    public class RecognitionResult
    {
        internal RecognitionResult(string text, RecognizedAudio audio, IList<RecognizedWordUnit> words)
        {
            Text = text;
            Audio = audio;
            Words = new ReadOnlyCollection<RecognizedWordUnit>(words);
        }

        public string Text { get; }
        public RecognizedAudio Audio { get; }
        public ReadOnlyCollection<RecognizedWordUnit> Words { get; }
    }

    public class RecognitionEventArgs : EventArgs
    {
        internal RecognitionEventArgs(RecognitionResult result)
        {
            Result = result;
        }

        public RecognitionResult Result { get; }
    }

    public class SpeechRecognizedEventArgs : RecognitionEventArgs
    {
        internal SpeechRecognizedEventArgs(RecognitionResult result) : base(result) { }
    }

    public class SpeechHypothesizedEventArgs : RecognitionEventArgs
    {
        internal SpeechHypothesizedEventArgs(RecognitionResult result) : base(result) { }
    }

    public class AudioLevelUpdatedEventArgs : EventArgs
    {
        internal AudioLevelUpdatedEventArgs(int audioLevel)
        {
            AudioLevel = audioLevel;
        }

        public int AudioLevel { get; }
    }

    public class AudioStateChangedEventArgs : EventArgs
    {
        internal AudioStateChangedEventArgs(AudioState audioState)
        {
            AudioState = audioState;
        }

        public AudioState AudioState { get; }
    }

    public class SpeechRecognitionEngine
    {
        private static readonly List<SpeechRecognitionEngine> recognizing = new List<SpeechRecognitionEngine>();
        private static Thread microphone;
        private readonly List<Grammar> grammars = new List<Grammar>();
        private SynchronizationContext context;

        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<SpeechHypothesizedEventArgs> SpeechHypothesized;
        public event EventHandler<AudioStateChangedEventArgs> AudioStateChanged;
        public event EventHandler<AudioLevelUpdatedEventArgs> AudioLevelUpdated;

        public SpeechRecognitionEngine(string recognizerId)
        {
            // Only this one ID is accepted; the real engine accepts the ID of any installed
            // recognizer and throws this exception only for the rest.
            if (recognizerId != "MS-1033-80-DESK")
            {
                throw new ArgumentException("No recognizer of the required ID found.", nameof(recognizerId));
            }
        }

        // The default audio device is standard input: one thread reads it for every engine.
        public void SetInputToDefaultAudioDevice()
        {
            lock (recognizing)
            {
                if (microphone == null)
                {
                    microphone = new Thread(Listen) { IsBackground = true };
                    microphone.Start();
                }
            }
        }

        public void LoadGrammar(Grammar grammar)
        {
            lock (grammars)
            {
                grammars.Add(grammar);
            }
            grammar.Loaded = true;
        }

        public void UnloadAllGrammars()
        {
            lock (grammars)
            {
                grammars.ForEach(grammar => grammar.Loaded = false);
                grammars.Clear();
            }
        }

        // Events are raised on the thread that started recognition, through its context.
        public void RecognizeAsync(RecognizeMode mode)
        {
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            lock (recognizing)
            {
                recognizing.Add(this);
            }
        }

        public void RecognizeAsyncStop()
        {
            lock (recognizing)
            {
                recognizing.Remove(this);
            }
        }

        private static void Listen()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                SpeechRecognitionEngine[] engines;
                lock (recognizing)
                {
                    engines = recognizing.ToArray();
                }
                if (engines.Length == 0 || Split(line).Length == 0)
                {
                    continue;
                }
                byte[] wave = Espeak("-w", line);
                Array.ForEach(engines, engine => engine.Raise(engine.AudioStateChanged, new AudioStateChangedEventArgs(AudioState.Speech)));
                // The audio comes in as it is spoken, a level for each slice of 100 ms.
                int slice = BitConverter.ToInt32(wave, 28) / 10;
                for (int start = 44; start < wave.Length - 1; start += slice)
                {
                    int peak = 0;
                    for (int i = start; i < Math.Min(start + slice, wave.Length - 1); i += 2)
                    {
                        peak = Math.Max(peak, Math.Abs((int)BitConverter.ToInt16(wave, i)));
                    }
                    Array.ForEach(engines, engine => engine.Raise(engine.AudioLevelUpdated, new AudioLevelUpdatedEventArgs(peak * 100 / 32768)));
                    Thread.Sleep(100);
                }
                Array.ForEach(engines, engine => engine.Hear(line, wave));
            }
        }

        private void Hear(string line, byte[] wave)
        {
            string[] said = Split(line);
            List<string> phrases;
            lock (grammars)
            {
                phrases = grammars.SelectMany(grammar => grammar.Phrases ?? new List<string> { string.Join(" ", said) }).ToList();
            }
            for (int count = 1; count <= said.Length; count++)
            {
                string[] begun = phrases.Select(Split).FirstOrDefault(words => Begins(words, said, count));
                if (begun == null)
                {
                    break;
                }
                Raise(SpeechHypothesized, new SpeechHypothesizedEventArgs(new RecognitionResult(string.Join(" ", begun.Take(count)), null, new RecognizedWordUnit[0])));
            }
            Raise(AudioStateChanged, new AudioStateChangedEventArgs(AudioState.Silence));
            string phrase = phrases.FirstOrDefault(candidate => Split(candidate).Length == said.Length && Begins(Split(candidate), said, said.Length));
            // A line that matches no phrase raises nothing beyond the hypotheses and the Silence
            // change; the real engine raises SpeechRecognitionRejected then, an event this stub
            // does not have.
            if (phrase != null)
            {
                RecognizedWordUnit[] words = Split(phrase).Select(word => new RecognizedWordUnit { Pronunciation = System.Text.Encoding.UTF8.GetString(Espeak("-q --ipa", word)).Trim() }).ToArray();
                Raise(SpeechRecognized, new SpeechRecognizedEventArgs(new RecognitionResult(phrase, new RecognizedAudio(wave), words)));
            }
        }

        private static bool Begins(string[] words, string[] said, int count)
        {
            return words.Length >= count && words.Take(count).SequenceEqual(said.Take(count), StringComparer.OrdinalIgnoreCase);
        }

        private static string[] Split(string text)
        {
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }

        private void Raise<T>(EventHandler<T> handler, T e)
        {
            context.Post(state => handler?.Invoke(this, e), null);
        }

        // Runs espeak-ng on the text; with -w the WAV file it writes is what comes back.
        private static byte[] Espeak(string options, string text)
        {
            string wavefile = options == "-w" ? Path.GetTempFileName() : null;
            var start = new ProcessStartInfo("espeak-ng", options + (wavefile == null ? "" : " \"" + wavefile + "\"") + " --stdin")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (Process espeak = Process.Start(start))
            {
                espeak.StandardInput.Write(text);
                espeak.StandardInput.Close();
                var output = new MemoryStream();
                espeak.StandardOutput.BaseStream.CopyTo(output);
                espeak.WaitForExit();
                if (wavefile == null)
                {
                    return output.ToArray();
                }
                byte[] wave = File.ReadAllBytes(wavefile);
                File.Delete(wavefile);
                return wave;
            }
        }
    }
}
