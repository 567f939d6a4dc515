using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace zalvebex
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public partial class main : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button _Button2;
        private System.Windows.Forms.WebBrowser _Web;
        private System.Windows.Forms.ProgressBar _audiolevel;
        private System.Windows.Forms.Label _Label2;
        private System.Windows.Forms.Button _but_enspeech;
        private System.Windows.Forms.Label _speak_Hypothesize;
        private System.Windows.Forms.Panel _Panel1;
        private System.Windows.Forms.Label _user_speed;
        private System.Windows.Forms.Label _Label1;
        private System.Windows.Forms.Label _Label3;
        private System.Windows.Forms.Label _Laspeech;
        private System.Windows.Forms.Label _lbspeech;
        private System.Windows.Forms.Button _buthome;
        private System.Windows.Forms.Button _gofor;
        private System.Windows.Forms.Button _goback;
        private System.Windows.Forms.Button _refreshbut;
        private System.Windows.Forms.Button _Butplay;
        private System.Speech.Recognition.SpeechRecognitionEngine _RC;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            Web = new System.Windows.Forms.WebBrowser();
            Panel1 = new System.Windows.Forms.Panel();
            refreshbut = new System.Windows.Forms.Button();
            gofor = new System.Windows.Forms.Button();
            goback = new System.Windows.Forms.Button();
            buthome = new System.Windows.Forms.Button();
            user_speed = new System.Windows.Forms.Label();
            Laspeech = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            Butplay = new System.Windows.Forms.Button();
            but_enspeech = new System.Windows.Forms.Button();
            audiolevel = new System.Windows.Forms.ProgressBar();
            Label2 = new System.Windows.Forms.Label();
            lbspeech = new System.Windows.Forms.Label();
            speak_Hypothesize = new System.Windows.Forms.Label();
            Button2 = new System.Windows.Forms.Button();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // Web
            // 
            Web.Dock = System.Windows.Forms.DockStyle.Fill;
            Web.IsWebBrowserContextMenuEnabled = false;
            Web.Location = new System.Drawing.Point(0, 0);
            Web.MinimumSize = new System.Drawing.Size(20, 20);
            Web.Name = "Web";
            Web.Size = new System.Drawing.Size(973, 556);
            Web.TabIndex = 2;
            Web.WebBrowserShortcutsEnabled = false;
            // 
            // Panel1
            // 
            Panel1.BackColor = System.Drawing.SystemColors.Control;
            Panel1.BackgroundImage = global::zalvebex.My.Resources.Resources.toolbar;
            Panel1.Controls.Add(refreshbut);
            Panel1.Controls.Add(gofor);
            Panel1.Controls.Add(goback);
            Panel1.Controls.Add(buthome);
            Panel1.Controls.Add(user_speed);
            Panel1.Controls.Add(Laspeech);
            Panel1.Controls.Add(Label3);
            Panel1.Controls.Add(Label1);
            Panel1.Controls.Add(Butplay);
            Panel1.Controls.Add(but_enspeech);
            Panel1.Controls.Add(audiolevel);
            Panel1.Controls.Add(Label2);
            Panel1.Controls.Add(lbspeech);
            Panel1.Controls.Add(speak_Hypothesize);
            Panel1.Controls.Add(Button2);
            Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            Panel1.Location = new System.Drawing.Point(0, 556);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(973, 56);
            Panel1.TabIndex = 7;
            // 
            // refreshbut
            // 
            refreshbut.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            refreshbut.BackColor = System.Drawing.Color.Transparent;
            refreshbut.Cursor = System.Windows.Forms.Cursors.Hand;
            refreshbut.FlatAppearance.BorderSize = 0;
            refreshbut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            refreshbut.ForeColor = System.Drawing.Color.Maroon;
            refreshbut.Image = global::zalvebex.My.Resources.Resources.refresh;
            refreshbut.Location = new System.Drawing.Point(156, 10);
            refreshbut.Name = "refreshbut";
            refreshbut.Size = new System.Drawing.Size(38, 38);
            refreshbut.TabIndex = 8;
            refreshbut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            refreshbut.UseVisualStyleBackColor = false;
            // 
            // gofor
            // 
            gofor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            gofor.BackColor = System.Drawing.Color.Transparent;
            gofor.Cursor = System.Windows.Forms.Cursors.Hand;
            gofor.FlatAppearance.BorderSize = 0;
            gofor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            gofor.ForeColor = System.Drawing.Color.Maroon;
            gofor.Image = global::zalvebex.My.Resources.Resources.arrow_right;
            gofor.Location = new System.Drawing.Point(108, 10);
            gofor.Name = "gofor";
            gofor.Size = new System.Drawing.Size(38, 38);
            gofor.TabIndex = 8;
            gofor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            gofor.UseVisualStyleBackColor = false;
            // 
            // goback
            // 
            goback.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            goback.BackColor = System.Drawing.Color.Transparent;
            goback.Cursor = System.Windows.Forms.Cursors.Hand;
            goback.FlatAppearance.BorderSize = 0;
            goback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            goback.ForeColor = System.Drawing.Color.Maroon;
            goback.Image = global::zalvebex.My.Resources.Resources.arrow_left;
            goback.Location = new System.Drawing.Point(60, 10);
            goback.Name = "goback";
            goback.Size = new System.Drawing.Size(38, 38);
            goback.TabIndex = 8;
            goback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            goback.UseVisualStyleBackColor = false;
            // 
            // buthome
            // 
            buthome.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            buthome.BackColor = System.Drawing.Color.Transparent;
            buthome.Cursor = System.Windows.Forms.Cursors.Hand;
            buthome.FlatAppearance.BorderSize = 0;
            buthome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buthome.ForeColor = System.Drawing.Color.Maroon;
            buthome.Image = global::zalvebex.My.Resources.Resources.home;
            buthome.Location = new System.Drawing.Point(12, 10);
            buthome.Name = "buthome";
            buthome.Size = new System.Drawing.Size(38, 38);
            buthome.TabIndex = 8;
            buthome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            buthome.UseVisualStyleBackColor = false;
            // 
            // user_speed
            // 
            user_speed.AutoSize = true;
            user_speed.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            user_speed.Location = new System.Drawing.Point(409, 11);
            user_speed.Name = "user_speed";
            user_speed.Size = new System.Drawing.Size(0, 12);
            user_speed.TabIndex = 7;
            // 
            // Laspeech
            // 
            Laspeech.AutoSize = true;
            Laspeech.BackColor = System.Drawing.Color.Transparent;
            Laspeech.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Laspeech.ForeColor = System.Drawing.Color.Maroon;
            Laspeech.Location = new System.Drawing.Point(483, 11);
            Laspeech.Name = "Laspeech";
            Laspeech.Size = new System.Drawing.Size(59, 12);
            Laspeech.TabIndex = 7;
            Laspeech.Text = "发音模式:";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BackColor = System.Drawing.Color.Transparent;
            Label3.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Label3.ForeColor = System.Drawing.Color.Maroon;
            Label3.Location = new System.Drawing.Point(483, 36);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(59, 12);
            Label3.TabIndex = 7;
            Label3.Text = "识别数据:";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = System.Drawing.Color.Transparent;
            Label1.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Label1.ForeColor = System.Drawing.Color.Maroon;
            Label1.Location = new System.Drawing.Point(346, 11);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(59, 12);
            Label1.TabIndex = 7;
            Label1.Text = "用户语速:";
            // 
            // Butplay
            // 
            Butplay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            Butplay.BackColor = System.Drawing.Color.Transparent;
            Butplay.Cursor = System.Windows.Forms.Cursors.Hand;
            Butplay.Enabled = false;
            Butplay.FlatAppearance.BorderSize = 0;
            Butplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Butplay.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Butplay.ForeColor = System.Drawing.Color.Maroon;
            Butplay.Image = global::zalvebex.My.Resources.Resources.VolumeHot;
            Butplay.Location = new System.Drawing.Point(300, 11);
            Butplay.Name = "Butplay";
            Butplay.Size = new System.Drawing.Size(38, 38);
            Butplay.TabIndex = 5;
            Butplay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            Butplay.UseVisualStyleBackColor = false;
            // 
            // but_enspeech
            // 
            but_enspeech.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            but_enspeech.BackColor = System.Drawing.Color.Transparent;
            but_enspeech.Cursor = System.Windows.Forms.Cursors.Hand;
            but_enspeech.FlatAppearance.BorderSize = 0;
            but_enspeech.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            but_enspeech.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            but_enspeech.ForeColor = System.Drawing.Color.Maroon;
            but_enspeech.Image = global::zalvebex.My.Resources.Resources.disabled;
            but_enspeech.Location = new System.Drawing.Point(252, 10);
            but_enspeech.Name = "but_enspeech";
            but_enspeech.Size = new System.Drawing.Size(38, 38);
            but_enspeech.TabIndex = 5;
            but_enspeech.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            but_enspeech.UseVisualStyleBackColor = false;
            // 
            // audiolevel
            // 
            audiolevel.Location = new System.Drawing.Point(402, 35);
            audiolevel.Name = "audiolevel";
            audiolevel.Size = new System.Drawing.Size(79, 12);
            audiolevel.TabIndex = 3;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.BackColor = System.Drawing.Color.Transparent;
            Label2.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Label2.ForeColor = System.Drawing.Color.Maroon;
            Label2.Location = new System.Drawing.Point(346, 35);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(59, 12);
            Label2.TabIndex = 4;
            Label2.Text = "语音音量:";
            // 
            // lbspeech
            // 
            lbspeech.AutoSize = true;
            lbspeech.BackColor = System.Drawing.Color.Transparent;
            lbspeech.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbspeech.ForeColor = System.Drawing.Color.Maroon;
            lbspeech.Location = new System.Drawing.Point(548, 11);
            lbspeech.Name = "lbspeech";
            lbspeech.Size = new System.Drawing.Size(95, 12);
            lbspeech.TabIndex = 6;
            lbspeech.Text = "speakcoach.example";
            lbspeech.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // speak_Hypothesize
            // 
            speak_Hypothesize.AutoSize = true;
            speak_Hypothesize.BackColor = System.Drawing.Color.Transparent;
            speak_Hypothesize.Font = new System.Drawing.Font("宋体", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            speak_Hypothesize.ForeColor = System.Drawing.Color.Maroon;
            speak_Hypothesize.Location = new System.Drawing.Point(548, 35);
            speak_Hypothesize.Name = "speak_Hypothesize";
            speak_Hypothesize.Size = new System.Drawing.Size(83, 12);
            speak_Hypothesize.TabIndex = 6;
            speak_Hypothesize.Text = "learnportal.example";
            speak_Hypothesize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Button2
            // 
            Button2.BackColor = System.Drawing.Color.Transparent;
            Button2.Cursor = System.Windows.Forms.Cursors.Hand;
            Button2.FlatAppearance.BorderSize = 0;
            Button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            Button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button2.Image = global::zalvebex.My.Resources.Resources.options;
            Button2.Location = new System.Drawing.Point(204, 10);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(38, 38);
            Button2.TabIndex = 1;
            Button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            Button2.UseVisualStyleBackColor = false;
            // 
            // main
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(973, 612);
            Controls.Add(Web);
            Controls.Add(Panel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "main";
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button2 != null)
                {
                    _Button2.Click -= Button2_Click;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += Button2_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.WebBrowser Web
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Web;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Web != null)
                {
                    _Web.DocumentCompleted -= Web_DocumentCompleted;
                    _Web.ProgressChanged -= Web_ProgressChanged;
                }

                _Web = value;
                if (_Web != null)
                {
                    _Web.DocumentCompleted += Web_DocumentCompleted;
                    _Web.ProgressChanged += Web_ProgressChanged;
                }
            }
        }

        internal virtual System.Windows.Forms.ProgressBar audiolevel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _audiolevel;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _audiolevel = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.Button but_enspeech
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _but_enspeech;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_but_enspeech != null)
                {
                    _but_enspeech.TextChanged -= but_enspeech_TextChanged;
                    _but_enspeech.Click -= but_enspeech_Click;
                }

                _but_enspeech = value;
                if (_but_enspeech != null)
                {
                    _but_enspeech.TextChanged += but_enspeech_TextChanged;
                    _but_enspeech.Click += but_enspeech_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Label speak_Hypothesize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _speak_Hypothesize;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _speak_Hypothesize = value;
            }
        }

        internal virtual System.Windows.Forms.Panel Panel1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Panel1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label user_speed
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _user_speed;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _user_speed = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Laspeech
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Laspeech;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Laspeech = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbspeech
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lbspeech;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbspeech = value;
            }
        }

        internal virtual System.Windows.Forms.Button buthome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _buthome;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_buthome != null)
                {
                    _buthome.Click -= buthome_Click;
                }

                _buthome = value;
                if (_buthome != null)
                {
                    _buthome.Click += buthome_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button gofor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _gofor;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_gofor != null)
                {
                    _gofor.Click -= gofor_Click;
                }

                _gofor = value;
                if (_gofor != null)
                {
                    _gofor.Click += gofor_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button goback
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _goback;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_goback != null)
                {
                    _goback.Click -= goback_Click;
                }

                _goback = value;
                if (_goback != null)
                {
                    _goback.Click += goback_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button refreshbut
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _refreshbut;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_refreshbut != null)
                {
                    _refreshbut.Click -= refresh_Click;
                }

                _refreshbut = value;
                if (_refreshbut != null)
                {
                    _refreshbut.Click += refresh_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Butplay
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Butplay;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Butplay != null)
                {
                    _Butplay.TextChanged -= but_enspeech_TextChanged;
                    _Butplay.Click -= Butplay_Click;
                }

                _Butplay = value;
                if (_Butplay != null)
                {
                    _Butplay.TextChanged += but_enspeech_TextChanged;
                    _Butplay.Click += Butplay_Click;
                }
            }
        }

        private System.Speech.Recognition.SpeechRecognitionEngine RC
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RC;
            }

            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_RC != null)
                {
                    _RC.SpeechRecognized -= RC_SpeechRecognized;
                    _RC.SpeechHypothesized -= RC_SpeechHypothesized;
                    _RC.AudioStateChanged -= RC_AudioStateChanged;
                    _RC.AudioLevelUpdated -= RC_AudioLevelUpdated;
                }

                _RC = value;
                if (_RC != null)
                {
                    _RC.SpeechRecognized += RC_SpeechRecognized;
                    _RC.SpeechHypothesized += RC_SpeechHypothesized;
                    _RC.AudioStateChanged += RC_AudioStateChanged;
                    _RC.AudioLevelUpdated += RC_AudioLevelUpdated;
                }
            }
        }
    }
}
