/*
 * Hosts the learning site in a browser and adds speech practice for pages that opt into it. When a
 * page finishes loading, Web_DocumentCompleted reads the page's "asr" element; if it says
 * "speech", the '*'-separated phrases in "asrdata" go to writexml as a grammar file.
 * but_enspeech_Click then starts or stops a recognizer built on that file in englishspeech, and
 * deletegramer tears it down. Recognizer events write partial text and scores back into page
 * elements, save the last recognized audio for Butplay, and show its duration and pronunciations.
 * The file must be written before recognition starts, and RC being null or not is the shared
 * on/off state.
 */
using System;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using S = System.Speech;

namespace zalvebex
{
    public partial class main
    {
        private string sessionid, isrecall;
        private int recallcount, courtid;
        private string speechtype;
        //返回朗读后的得分

        private int countfen;

        /// <summary>
        /// The Load and FormClosing handlers are hooked here. The control handlers are hooked
        /// later, by the property setters that InitializeComponent assigns through.
        /// </summary>
        public main()
        {
            FormClosing += main_FormClosing;
            Load += main_Load;

            //此调用是 Windows Form 设计器所必需的。
            courtid = 0;

            // Until this runs, Web, RC and the buttons are null and none of their event handlers
            // are attached.
            InitializeComponent();
        }

        //主窗口关闭事件，关闭所有子窗口
        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the grammar file, clears the page cookie and ends the application. If no
            // page was ever loaded, Web.Document is null, so the cookie line throws; the catch
            // then still exits.
            try
            {
                if (File.Exists("c:\\Windows\\config.xml"))
                {
                    File.Delete("c:\\Windows\\config.xml");
                }
                Web.Document.Cookie = null;
                // Application.Exit raises FormClosing again, as ApplicationExitCall; Mono does not
                // guard against that second call, so only the first one exits.
                if (e.CloseReason != CloseReason.ApplicationExitCall)
                {
                    Application.Exit();
                }
            }
            catch (Exception)
            {
                if (e.CloseReason != CloseReason.ApplicationExitCall)
                {
                    Application.Exit();
                }
            }
        }

        //加载载入事件

        private void main_Load(object sender, EventArgs e)
        {
            // The audio folder must exist before the first recognition, because
            // RC_SpeechRecognized opens its wave file with FileStream, which does not create
            // missing folders.
            try
            {
                if (Directory.Exists("C:\\myaudio") == false)
                {
                    Directory.CreateDirectory("C:\\myaudio");
                }
                // The first navigation ends in Web_DocumentCompleted, which decides whether speech
                // can be switched on for the page.
                Web.Navigate("http://www.learnportal.example");
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //开启语音识别
        private void englishspeech(string speechdata, string model)
        {
            // Builds a new recognizer for model "Dynamic", on the phrase grammar, or "Dictate", on
            // free dictation. Any other model leaves RC null. Failures are shown in the status
            // label and RC is reset to null, so the next click tries to start again.
            S.Recognition.Grammar myGrammar;
            S.Recognition.DictationGrammar myGrammar2;
            try
            {
                // Assigning through the RC property detaches the four event handlers from any
                // previous engine before a new one is attached.
                RC = null;
                switch (model)
                {
                    case "Dynamic": //加载监听指定列表
                        {
                            RC = new S.Recognition.SpeechRecognitionEngine("MS-1033-80-DESK");
                            RC.SetInputToDefaultAudioDevice();
                            // Reads the grammar file that writexml wrote for the last speech page.
                            // If it is absent or malformed, this throws and the catch below
                            // handles it.
                            myGrammar = new S.Recognition.Grammar("c:\\Windows\\config.xml");
                            RC.LoadGrammar(myGrammar);
                            if (myGrammar.Loaded == true)
                            {
                                // Multiple mode keeps recognizing phrase after phrase until
                                // RecognizeAsyncStop in deletegramer.
                                RC.RecognizeAsync(S.Recognition.RecognizeMode.Multiple);
                            }
                            else
                            {
                                speak_Hypothesize.Text = "语法未加载";
                            }
                            break;
                        }

                    case "Dictate": //开启听写功能
                        {
                            RC = new S.Recognition.SpeechRecognitionEngine("MS-1033-80-DESK");
                            RC.SetInputToDefaultAudioDevice();

                            myGrammar2 = new S.Recognition.DictationGrammar();
                            RC.LoadGrammar(myGrammar2);
                            if (myGrammar2.Loaded == true)
                            {
                                RC.RecognizeAsync(S.Recognition.RecognizeMode.Multiple);
                            }
                            else
                            {
                                speak_Hypothesize.Text = "语法未加载";
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
                // RC is still null when the engine constructor threw.
                RC?.UnloadAllGrammars();
                RC = null;
            }
        }

        //清除语法
        private void deletegramer()
        {
            // Order matters: recognition is stopped before the grammars are unloaded. Clearing RC
            // afterwards is what makes the next but_enspeech_Click take the start branch.
            RC.RecognizeAsyncStop();
            RC.UnloadAllGrammars();
            RC = null;
        }

        //启用本地语音识别功能
        private void but_enspeech_Click(object sender, EventArgs e)
        {
            // The start branch runs englishspeech with the page's phrase grammar, plays a cue and
            // shows the active image. The stop branch tears the recognizer down and shows the
            // disabled image.
            try
            {
                SoundPlayer mysound;

                // A running recognizer decides the branch: the first click starts it, the next stops it.
                if (RC == null)
                {
                    //开启语音译读
                    englishspeech("dd", "Dynamic");
                    mysound = new SoundPlayer(My.Resources.Resources.Speech_On);
                    mysound.Play();
                    but_enspeech.Image = My.Resources.Resources.active;
                }
                else
                {
                    // The button stays disabled after stopping. Only Web_DocumentCompleted on a
                    // speech page enables it again, so restarting needs such a page to load.
                    but_enspeech.Enabled = false;
                    SoundPlayer mysound2 = new SoundPlayer(My.Resources.Resources.Speech_Off);
                    mysound2.Play();
                    deletegramer();
                    but_enspeech.Image = My.Resources.Resources.disabled;
                }
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //实时显示语音音量
        private void RC_AudioLevelUpdated(object sender, S.Recognition.AudioLevelUpdatedEventArgs e)
        {
            try
            {
                // AudioLevel runs from 0 to 100. If a page load has just set the bar's Maximum
                // lower, the assignment throws and the message lands in the status label.
                audiolevel.Value = e.AudioLevel;
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        private void RC_AudioStateChanged(object sender, S.Recognition.AudioStateChangedEventArgs e)
        {
        }

        //语音假设事件，用户接触才语音，但没有说完句子
        private void RC_SpeechHypothesized(object sender, S.Recognition.SpeechHypothesizedEventArgs e)
        {
            try
            {
                // The partial text is shown both in the toolbar and in the page's "RC_Speech"
                // element.
                speak_Hypothesize.Text = e.Result.Text;
                Web.Document.GetElementById("RC_Speech").InnerText = e.Result.Text;
                //统计页面文字
                if (Strings.Trim(e.Result.Text) == Strings.Trim(Web.Document.GetElementById("now").InnerText))
                {
                    // Adds one to the score held in the page's "goodok" element when the trimmed
                    // hypothesis equals the "now" text. For example, "3" becomes 3.0 + 1.0 = 4.0,
                    // which rounds to 4 and is written back. Non-numeric or missing elements throw
                    // into the catch.
                    countfen = checked((int)Math.Round(Conversions.ToDouble(Web.Document.GetElementById("goodok").InnerText) + 1.0));
                    Web.Document.GetElementById("goodok").InnerText = Convert.ToString(countfen);
                    speak_Hypothesize.Text = "";
                    SystemSounds.Asterisk.Play();
                }
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //语音识别完成事件
        private void RC_SpeechRecognized(object sender, S.Recognition.SpeechRecognizedEventArgs e)
        {
            try
            {
                // FileMode.Create truncates, so only the latest recognized phrase is kept for
                // playback.
                FileStream FileStr = new FileStream("c:\\myaudio\\result.wav", FileMode.Create);
                e.Result.Audio.WriteToWaveStream(FileStr);
                FileStr.Flush();
                FileStr.Close();
                if (File.Exists("c:\\myaudio\\result.wav") == true)
                {
                    Butplay.Enabled = true;
                }
                else
                {
                    Butplay.Enabled = false;
                }

                // Whole duration in seconds plus a unit suffix, e.g. a 1.52-second utterance shows
                // "1.52秒".
                user_speed.Text = Conversions.ToString(e.Result.Audio.Duration.TotalSeconds) + "秒";
                string speechpronunciation;
                speechpronunciation = "";
                // Joins each word's pronunciation with a trailing space. For example, two words
                // give "p1 p2 ", shown in lbspeech.
                for (int i = 0; i <= e.Result.Words.Count - 1; i++)
                {
                    speechpronunciation = speechpronunciation + e.Result.Words[i].Pronunciation + " ";
                }
                speak_Hypothesize.Text = e.Result.Text;
                lbspeech.Text = speechpronunciation;
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }


        //生成条件语音词路径节点

        private void writexml(Array speechdata)
        {
            // Writes an SRGS grammar whose public root rule "phrases" is a one-of list, with one
            // item per array element. englishspeech later loads this file in Dynamic mode.
            XmlTextWriter tr;
            try
            {
                tr = new XmlTextWriter("c:\\Windows\\config.xml", Encoding.UTF8);
                tr.WriteStartDocument();
                tr.Formatting = Formatting.Indented;

                //生成根元素的开始标记 
                tr.WriteStartElement("grammar");
                tr.WriteAttributeString("version", "1.0");
                tr.WriteAttributeString("xml:lang", "en-US");
                tr.WriteAttributeString("xmlns", "http://www.w3.org/2001/06/grammar");
                tr.WriteAttributeString("tag-format", "semantics/1.0");
                tr.WriteAttributeString("root", "phrases");
                tr.WriteStartElement("rule");
                tr.WriteAttributeString("id", "phrases");
                tr.WriteAttributeString("scope", "public");
                tr.WriteStartElement("one-of");
                int pronumber;
                // GetUpperBound is inclusive, so the loop covers every element. For example,
                // "hello*good day" yields two items, and an empty piece such as from "a**b" yields
                // an empty item.
                for (pronumber = 0; pronumber <= speechdata.GetUpperBound(0); pronumber++)
                {
                    tr.WriteElementString("item", Conversions.ToString(speechdata.GetValue(pronumber)));
                }

                //生成根元素的结束标记 
                tr.WriteEndElement();
                tr.WriteEndElement();
                tr.WriteEndElement();
                tr.WriteEndDocument();
                tr.Close();
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //页面加载完成后读取识别数据
        private void Web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Pages without an "asr" element make GetElementById return null. The resulting
                // exception falls to the empty catch, leaving the button as it was.
                string qizhi = Web.Document.GetElementById("asr").InnerText;
                // The score counter restarts with each page; the page's own "goodok" text is what
                // RC_SpeechRecognized's sibling handler increments.
                countfen = 0;
                string worddata;
                if (Strings.Trim(qizhi) == "speech")
                {
                    but_enspeech.Enabled = true;
                    but_enspeech.Image = My.Resources.Resources.enabled;
                    worddata = Web.Document.GetElementById("asrdata").InnerText;

                    // Phrases are separated by '*', e.g. "apple*banana" gives two grammar items.
                    string[] speechdata = worddata.Split('*');
                    // The grammar file is written here when the page loads, and it is only read
                    // again when speech is switched on. Switching on therefore listens for the
                    // phrases of the most recently loaded speech page; a recognizer still running
                    // for an earlier page is stopped, as the button's image shows.
                    writexml(speechdata);
                    deletegramer();
                }
                else
                {
                    but_enspeech.Enabled = false;
                    but_enspeech.Image = My.Resources.Resources.disabled;
                    // On any non-speech page the saved recording is removed for good and playback
                    // is disabled.
                    if (File.Exists("c:\\myaudio\\result.wav") == true)
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile("c:\\myaudio\\result.wav", Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                        Butplay.Enabled = false;
                    }
                    // deletegramer reads RC without a null check. It is called here, and last on
                    // speech pages, even when recognition was never started, so the exception
                    // it throws is swallowed by the empty catch.
                    deletegramer();
                }
            }
            catch (Exception)
            {
            }
        }

        //控制进度条实时显示页面状态
        private void Web_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            try
            {
                if (Web.ReadyState == WebBrowserReadyState.Complete)
                {
                    // Once loading completes, the bar goes back to the 0–100 range that
                    // RC_AudioLevelUpdated writes into.
                    audiolevel.Maximum = 100;
                    Label2.Text = "语音音量:";
                    audiolevel.Value = 0;
                }
                else
                {
                    Label2.Text = "数据进度";
                    // MaximumProgress can be larger than int, and checked throws in that case. The
                    // step is set to the current progress, and PerformStep moves the bar from 0 to
                    // it, kept within the bar's range.
                    audiolevel.Maximum = checked((int)e.MaximumProgress);
                    // For example, 300 of 1000 units gives Maximum 1000 and Step 300, and
                    // PerformStep then shows 300.
                    audiolevel.Step = checked((int)e.CurrentProgress);
                    audiolevel.Value = 0;
                    audiolevel.PerformStep();
                }
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //修改浏览器版本

        private void registkey()
        {
            try
            {
                // OpenSubKey returns null when the key is missing or cannot be opened for writing,
                // and SetValue then throws. The message lands in the status label.
                Microsoft.Win32.RegistryKey register = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey emulationkey = register.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", true);
                // This writes a browser emulation value for "zalvebex.exe" under HKLM. It needs
                // write access to HKLM; without it, the failure message is shown.
                emulationkey.SetValue("zalvebex.exe", 9999, Microsoft.Win32.RegistryValueKind.DWord);
                emulationkey.Close();
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //语音识别状态变化激发警示声音
        private void but_enspeech_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer hooks this handler to the TextChanged of both but_enspeech and
                // Butplay, so a text change on either plays the off cue.
                SoundPlayer mysound = new SoundPlayer(My.Resources.Resources.Speech_Off);
                mysound.Play();
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //修改浏览器版本
        private void Button2_Click(object sender, EventArgs e)
        {
            // The browser-emulation registry write happens only from this button.
            registkey();
        }

        private void buthome_Click(object sender, EventArgs e)
        {
            try
            {
                Web.Navigate("http://www.learnportal.example");
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        /// <summary>
        /// WebBrowser.GoBack returns false instead of throwing when there is no history, so the
        /// catch is for other failures.
        /// </summary>
        private void goback_Click(object sender, EventArgs e)
        {
            try
            {
                Web.GoBack();
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        private void gofor_Click(object sender, EventArgs e)
        {
            try
            {
                Web.GoForward();
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        private void refresh_Click(object sender, EventArgs e)
        {
            try
            {
                Web.Refresh();
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }

        //音频重放以判断录音是否成功
        private void Butplay_Click(object sender, EventArgs e)
        {
            try
            {
                // The check covers the recording having been deleted by a non-speech page load.
                // SoundPlayer.Play plays asynchronously, so the form stays responsive.
                if (File.Exists("c:\\myaudio\\result.wav") == true)
                {
                    SoundPlayer playrec = new SoundPlayer("c:\\myaudio\\result.wav");

                    playrec.Play();
                }
            }
            catch (Exception ex)
            {
                speak_Hypothesize.Text = ex.Message;
            }
        }
    }
}
