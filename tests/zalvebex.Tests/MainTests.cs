/*
 * Drives the form main end to end against a local Python server acting as HTTP proxy for the test
 * site, the text-only browser engine, and a Microphone whose lines the recognizer hears. Site is
 * an xUnit class fixture, built once and shared by every test here, while each test gets a fresh
 * form from the constructor, which waits for the home page, and Dispose, which leaves speech pages
 * and closes the form. Events from the recognizer and from WebClient are posted to the test
 * thread's Windows Forms context, so they run only while Until or Pause pump messages with
 * Application.DoEvents.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace zalvebex.Tests
{
    // The stand-ins as the start script sets them: the site's server, reached as the http_proxy; the
    // browser engine; the null sound output; and the recognizer's microphone, standard input, fed a
    // line an utterance.
    public sealed class Site : IDisposable
    {
        private readonly Process server;

        public Site()
        {
            // Binding port 0 lets the system pick a free port; the listener is stopped at once so
            // the server can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = Process.Start(new ProcessStartInfo("python3", $"learnportal/server.py {port}") { UseShellExecute = false, RedirectStandardError = true });
            // Its request log is read and dropped.
            server.ErrorDataReceived += (sender, e) => { };
            // Redirected error output must be drained, or the server would block once the pipe
            // filled.
            server.BeginErrorReadLine();
            // The browser engine's WebClient sends every request through this proxy, so the test
            // site's host name never has to resolve.
            Environment.SetEnvironmentVariable("http_proxy", $"http://127.0.0.1:{port}");
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.GetFullPath("asound.conf"));
            // Set before any form starts the recognizer's reading thread, whose first ReadLine
            // would otherwise block on the real standard input.
            Console.SetIn(Microphone);
            // Deleted once, before the first form, so the folder that
            // StartMakesTheAudioFolderAndLoadsTheHomePage finds was made by a form.
            if (Directory.Exists("C:\\myaudio"))
            {
                Directory.Delete("C:\\myaudio", true);
            }
            // Polls every 50 ms for up to 10 s until the server accepts a connection; if it never
            // does, the constructor returns anyway and the first page load fails instead.
            for (var wait = Stopwatch.StartNew(); wait.Elapsed.TotalSeconds < 10; Thread.Sleep(50))
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                }
            }
        }

        public Microphone Microphone { get; } = new Microphone();

        public void Dispose()
        {
            // Runs once, after the last test of the class.
            server.Kill();
        }
    }

    public sealed class Microphone : TextReader
    {
        private readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public void Say(string line) => lines.Add(line);

        /// <summary>
        /// Blocks until a test says a line and never returns null, so the reading thread's loop,
        /// which ends only on null, runs for the whole test run.
        /// </summary>
        public override string ReadLine() => lines.Take();
    }

    public class MainTests : IClassFixture<Site>, IDisposable
    {
        private const string Home = "http://www.learnportal.example/";
        private const string Grammar = "c:\\Windows\\config.xml";
        private const string Recording = "c:\\myaudio\\result.wav";
        private readonly Site site;
        private readonly main form;

        // As Program starts it: shown on a thread with the Windows Forms context, its home page loaded.
        public MainTests(Site site)
        {
            this.site = site;
            // With this context current, the recognizer posts its events here and WebClient raises
            // its completion here, so both run on this thread during DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = new main();
            // The test expects showing the form to start the home page's load, which Load then
            // waits for.
            Load(form.Show);
        }

        public void Dispose()
        {
            if (!form.IsDisposed)
            {
                // A page without speech stops the form's recognizer, which would hear the next test's lines.
                Open("reading.html");
                form.Close();
            }
        }

        private static void Until(Func<bool> condition)
        {
            // The condition is checked before the time limit, so one that is already true returns
            // without pumping; otherwise messages are pumped every 10 ms and the test fails after
            // 30 s.
            for (var wait = Stopwatch.StartNew(); !condition(); Thread.Sleep(10))
            {
                Assert.True(wait.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
            }
        }

        // Time for a line said to a recognizer that is no longer listening to be heard, were it.
        private static void Pause()
        {
            // Never fails by itself: the assertions after it check that the line said before it
            // changed nothing.
            for (var wait = Stopwatch.StartNew(); wait.Elapsed.TotalSeconds < 3; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
        }

        private void Load(Action navigate)
        {
            bool completed = false;
            WebBrowserDocumentCompletedEventHandler done = (sender, e) => completed = true;
            // Subscribed before navigating so a completion raised during the call is not missed,
            // and removed afterwards so later loads do not set this flag.
            form.Web.DocumentCompleted += done;
            navigate();
            Until(() => completed);
            form.Web.DocumentCompleted -= done;
        }

        private void Open(string page) => Load(() => form.Web.Navigate(Home + page));

        private string Element(string id) => form.Web.Document.GetElementById(id).InnerText;

        /// <summary>
        /// The first child of the browser control is the engine's page panel, whose children are
        /// one label per piece of text.
        /// </summary>
        private Control[] Shown() => form.Web.Controls[0].Controls.Cast<Control>().ToArray();

        private void SpeechOn()
        {
            Open("greetings.html");
            form.but_enspeech.PerformClick();
        }

        [Fact]
        public void StartMakesTheAudioFolderAndLoadsTheHomePage()
        {
            Assert.True(Directory.Exists("C:\\myaudio"));
            Assert.Equal(Home, form.Web.Url.ToString());
            Assert.Contains(Shown(), label => label.Text == "learnportal: speaking practice");
            Assert.NotNull(form.Panel1.BackgroundImage);
            Assert.All(form.Panel1.Controls.OfType<Button>(), button => Assert.NotNull(button.Image));
        }

        [Fact]
        public void LinksAndButtonsBrowse()
        {
            var link = (LinkLabel)Shown().First(label => label.Text == "Speaking: travel");
            // LinkLabel has no public way to click a link, so its protected OnLinkClicked is
            // called to raise LinkClicked as a click would.
            Load(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
            Assert.Equal(Home + "travel.html", form.Web.Url.ToString());
            Assert.Contains(Shown(), label => label.Text == "where is the station");
            Load(form.goback.PerformClick);
            Assert.Equal(Home, form.Web.Url.ToString());
            Load(form.gofor.PerformClick);
            Assert.Equal(Home + "travel.html", form.Web.Url.ToString());
            Load(form.refreshbut.PerformClick);
            Assert.Equal(Home + "travel.html", form.Web.Url.ToString());
            Load(form.buthome.PerformClick);
            Assert.Equal(Home, form.Web.Url.ToString());
        }

        [Fact]
        public void LoadingShowsItsProgressOnTheBar()
        {
            string label = null;
            int value = 0;
            form.Web.ProgressChanged += (sender, e) =>
            {
                label = form.Label2.Text;
                // Keeps the largest bar value seen during loading; the test expects the level bar
                // to show download progress.
                value = Math.Max(value, form.audiolevel.Value);
            };
            Open("reading.html");
            Assert.Equal("数据进度", label);
            Assert.True(value > 0);
        }

        [Fact]
        public void SpeakingPageEnablesSpeechAndWritesOneGrammarItemAPhrase()
        {
            var image = form.but_enspeech.Image;
            Open("greetings.html");
            Assert.True(form.but_enspeech.Enabled);
            Assert.NotSame(image, form.but_enspeech.Image);
            var grammar = new XmlDocument();
            grammar.Load(Grammar);
            Assert.Equal(new[] { "good morning", "how are you", "nice to meet you" }, grammar.GetElementsByTagName("item").Cast<XmlNode>().Select(item => item.InnerText));
        }

        [Fact]
        public void PageWithoutAsrLeavesTheButtonsAsTheyWere()
        {
            Open("greetings.html");
            var image = form.but_enspeech.Image;
            Load(form.buthome.PerformClick);
            Assert.True(form.but_enspeech.Enabled);
            Assert.Same(image, form.but_enspeech.Image);
        }

        [Fact]
        public void OtherPageDisablesSpeechDeletesTheRecordingAndStopsListening()
        {
            SpeechOn();
            site.Microphone.Say("good morning");
            Until(() => form.Butplay.Enabled);
            Open("reading.html");
            Assert.False(form.but_enspeech.Enabled);
            Assert.False(File.Exists(Recording));
            Assert.False(form.Butplay.Enabled);
            // Said after leaving the page: if the recognizer were still listening, the phrase
            // would be recorded again.
            site.Microphone.Say("good morning");
            Pause();
            Assert.False(File.Exists(Recording));
        }

        [Fact]
        public void SpeechButtonStartsListeningForThisPageAndThenStops()
        {
            SpeechOn();
            Open("travel.html");
            form.but_enspeech.PerformClick();
            site.Microphone.Say("where is the station");
            Until(() => Element("goodok") == "1");
            // Clicking again stops listening; the test expects the button then to be disabled, and
            // a repeat of the phrase to leave the score at 1.
            form.but_enspeech.PerformClick();
            Assert.False(form.but_enspeech.Enabled);
            site.Microphone.Say("where is the station");
            Pause();
            Assert.Equal("1", Element("goodok"));
        }

        [Fact]
        public void SpeechOnWithoutAGrammarFileShowsTheError()
        {
            // With the grammar file gone, loading it fails, and the test expects that error's
            // text, which names the file, in the hypothesis box.
            File.Delete(Grammar);
            form.but_enspeech.PerformClick();
            Assert.Contains("config.xml", form.speak_Hypothesize.Text);
        }

        [Fact]
        public void HypothesisShowsTheWordsAndScoresOnlyThePagesPhrase()
        {
            SpeechOn();
            site.Microphone.Say("how are you");
            Until(() => Element("RC_Speech") == "how are you");
            Assert.Contains(Shown(), label => label.Text == "how are you");
            Assert.Equal("0", Element("goodok"));
            // Capitals and a double space still match, because the recognizer splits on whitespace
            // and compares words ignoring case; RC_Speech then shows the grammar's text, good
            // morning, not what was said.
            site.Microphone.Say("Good  Morning");
            Until(() => Element("goodok") == "1");
            Assert.Equal("good morning", Element("RC_Speech"));
        }

        [Fact]
        public void RecognizedPhraseIsRecordedTimedAndPronounced()
        {
            SpeechOn();
            site.Microphone.Say("nice to meet you");
            Until(() => form.Butplay.Enabled);
            // Longer than the 44-byte WAV header, so some audio was written.
            Assert.True(new FileInfo(Recording).Length > 44);
            Assert.EndsWith("秒", form.user_speed.Text);
            Assert.True(double.Parse(form.user_speed.Text.TrimEnd('秒')) > 0);
            // One pronunciation per word of the four-word phrase, separated by spaces.
            Assert.Equal(4, form.lbspeech.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.Equal("nice to meet you", form.speak_Hypothesize.Text);
        }

        [Fact]
        public void SpeakingMovesTheLevelBar()
        {
            SpeechOn();
            form.audiolevel.Value = 0;
            site.Microphone.Say("how are you");
            Until(() => form.audiolevel.Value > 0);
        }

        [Fact]
        public void ReplayPlaysTheLastRecording()
        {
            SpeechOn();
            site.Microphone.Say("good morning");
            Until(() => form.Butplay.Enabled);
            Thread.Sleep(500);
            File.Delete("played.raw");
            form.Butplay.PerformClick();
            Until(() => File.Exists("played.raw") && new FileInfo("played.raw").Length > 0);
            byte[] played = File.ReadAllBytes("played.raw");
            // The played bytes must equal the recording's samples after its 44-byte header, as far
            // as the player got.
            Assert.Equal(File.ReadAllBytes(Recording).Skip(44).Take(played.Length), played);
        }

        [Fact]
        public void OptionsButtonSetsTheBrowserEmulation()
        {
            const string emulation = "SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION";
            // Under Mono a key opened before another handle to it closes no longer sees its values.
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(emulation, true))
            {
                // The false argument makes a missing value no error.
                key.DeleteValue("zalvebex.exe", false);
            }
            form.Button2.PerformClick();
            // GetValue boxes the DWORD as an int, so it equals 9999.
            Assert.Equal(9999, Microsoft.Win32.Registry.LocalMachine.OpenSubKey(emulation).GetValue("zalvebex.exe"));
        }

        [Fact]
        public void ClosingDeletesTheGrammarFile()
        {
            Open("greetings.html");
            Assert.True(File.Exists(Grammar));
            form.Close();
            // The test expects closing to delete the grammar file and dispose the form, so Dispose
            // skips its own close.
            Assert.False(File.Exists(Grammar));
            Assert.True(form.IsDisposed);
        }
    }
}
